/*
 * Exposes reportable transaction lookup as a service endpoint for a company file. The constructor
 * builds one repository for that file, and GetReportableTransactions passes the filter straight to
 * it and returns its sorted list.
 */
using System.Collections.Generic;

using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Services.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Entities;

using APIPresentationCore = VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	[RegisterProfiledType(typeof(APIPresentationCore.IPresentationReportablePaymentsService), ProductCode.UNKNOWN, ComplianceRegion.UNKNOWN)]
	[EndpointContract(typeof(APIPresentationCore.IPresentationReportablePaymentsService))]
	public class PresentationReportablePaymentsService : APIPresentationCore.IPresentationReportablePaymentsService
    {
        #region Constructors
        public PresentationReportablePaymentsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
            // The repository is built once per service, so every call on this service goes to the
            // same repository and its _results list.
            _presentationReportablePaymentsRepository = new PresentationReportablePaymentsRepository(CompanyFile);
        }

        #endregion

        #region Fields

        private readonly PresentationReportablePaymentsRepository _presentationReportablePaymentsRepository;

        #endregion

        #region Properties

        public IApplication Application
        {
            get
            {
                // Taken from the company file on each read, not stored.
                return CompanyFile.Application;
            }
        }

        public ICompanyFile CompanyFile { get; private set; }

        #endregion

        #region Public Methods

        public IEnumerable<APIPresentationCore.PresentationEntities.IReportableTransactionsSummary> GetReportableTransactions(IReviewReportableTransactionsFilter filter)
        {
            // The returned list is already sorted by card id and then by date.
            return _presentationReportablePaymentsRepository.GetReportableTransactions(filter);
        }
        #endregion
    }
}
