using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Class represents service for Presentation GST.
    /// This service is invoked by client.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationBusinessEventTaxDetailService))]
    [EndpointContract(typeof(IPresentationBusinessEventTaxDetailService))]
    public class PresentationBusinessEventTaxDetailService :
        IPresentationBusinessEventTaxDetailService
    {
        #region Constructor
        /// <summary>
        /// Constructor for invokation of this service
        /// </summary>
        public PresentationBusinessEventTaxDetailService(ICompanyFile companyFile)
        {
            // Stored without a null check, so a missing company file only surfaces when a member
            // that needs it is called.
            CompanyFile = companyFile;
        }
        #endregion

        #region Public members

        /// <summary>
        /// Gets the application of the company file
        /// </summary>
        public IApplication Application
        {
            // Resolved through the company file on every access; a null company file makes this
            // throw at the point of use.
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Gets the companyFile object of the service
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        #endregion

        #region IPresentationBusinessEventTaxDetailService Members

        /// <summary>
        /// Provides the rows for the GST Report
        /// </summary>
        /// <param name="from">From Date</param>
        /// <param name="to">To Date</param>
        /// <param name="taxCodeId">Selected Tax Code Id</param>
        /// <returns>Tax Details</returns>
        public IEnumerable<IRptBusinessEventTaxDetails> GetBusinessEventTaxDetails(
            DateTime from, DateTime to, Int32 taxCodeId)
        {
            // Each request gets a fresh repository over the current company file, so nothing is
            // cached between report runs. The date range and tax code id are forwarded as is; this
            // method does not check that from precedes to or that the id exists.
            return new PresentationBusinessEventTaxDetailRepository(CompanyFile)
                .GetBusinessEventTaxDetails(from, to, taxCodeId);
        }
        #endregion

    }
}
