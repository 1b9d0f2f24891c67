using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Class represents service for Presentation Banking.
    /// This service is invoked by client.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationBankingService))]
    [EndpointContract(typeof(IPresentationBankingService))]
    public class PresentationBankingService :
        IPresentationBankingService
    {
        #region Constructor
        /// <summary>
        /// Constructor for banking service
        /// </summary>
        /// <param name="companyFile">Company file the service works on</param>
        public PresentationBankingService(ICompanyFile companyFile)
        {
            // The company file is stored as given and not checked for null; every call on this
            // service depends on it, so a null here only fails later when a report is requested.
            CompanyFile = companyFile;
        }
        #endregion

        #region Public members

        /// <summary>
        /// Gets the application of the company file
        /// </summary>
        public IApplication Application
        {
            // Read on each access rather than cached, so it always reflects the company file held
            // by this service. Throws if the service was built with a null company file.
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Gets the companyFile object of the service
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        #endregion

        #region Implementation of IPresentationBankingService

        /// <summary>
        /// Provides the rows for the Remittance Advice report pertaining to credit refunds for the
        /// supplier / customer
        /// </summary>
        /// <param name="parameters">Form Parameters</param>
        /// <returns>Remittance advice summary rows</returns>
        public IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceCreditRefunds(
            IFormFilterParameters parameters)
        {
            // A new repository is built on every call over the same company file, so no repository
            // state carries between requests. The filter parameters pass through unchanged; any
            // validation or empty-result handling happens in the repository.
            return new PresentationBankingRepository(CompanyFile).GetRemittanceAdviceCreditRefunds(parameters);
        }

        #endregion
    }
}
