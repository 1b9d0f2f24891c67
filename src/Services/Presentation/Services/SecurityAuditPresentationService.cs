/*
 * Service endpoint for security-audit reports. Each method passes its arguments straight to a
 * repository bound to the same company file and returns its results unchanged. The two attributes
 * register the class under the ISecurityAuditPresentationService interface.
 */
using System.Collections.Generic;
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    [RegisterProfiledType(typeof(ISecurityAuditPresentationService))]
    [EndpointContract(typeof(ISecurityAuditPresentationService))]
    public class SecurityAuditPresentationService : ISecurityAuditPresentationService
    {
        /// <summary>
        /// Stays null until Repository is first read.
        /// </summary>
        private SecurityAuditPresentationRepository _repository;

        public ICompanyFile CompanyFile { get; private set; }

	    public IApplication Application
	    {
		    // Read through CompanyFile on each access, so it always reflects the company file
		    // given to the constructor.
		    get { return CompanyFile.Application; }
	    }

        public SecurityAuditPresentationService(ICompanyFile companyFile)
        { 
            CompanyFile = companyFile;
        }

        protected SecurityAuditPresentationRepository Repository
        {
            // Builds the repository on first access and reuses it afterwards; it holds only the
            // company file, so every call goes through the same instance.
            get { return _repository ?? (_repository = new SecurityAuditPresentationRepository(CompanyFile)); }
        }

	    public IEnumerable<IUserAuditSummary> GetUserAuditSummary(DateTime dateFrom, DateTime dateTo)
	    {
			return Repository.GetUserAuditSummary(dateFrom, dateTo);
	    }

        public IEnumerable<IRptTransactionJournalSecurityAudit> GetTransactionJournalSecurityAudit(DateTime? sessionFromDate, DateTime? sessionToDate, DateTime? transactionFromDate, DateTime? transactionToDate, int? JournalType, SecurityAuditJournalTransactionOperationType operationType)
        {
            // The parameter JournalType maps to the repository's journalType; null leaves journal
            // type unfiltered.
            return Repository.GetTransactionJournalSecurityAudit(sessionFromDate, sessionToDate, transactionFromDate, transactionToDate, JournalType, operationType);
        }
    }
}
