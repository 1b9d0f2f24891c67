using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the security audit of a company file: who signed in and out, and who changed which
    /// journal transaction.
    /// </summary>
    public interface ISecurityAuditPresentationService : IService
    {
        /// <summary>The user audit entries that occurred in the range, both ends included.</summary>
        IEnumerable<IUserAuditSummary> GetUserAuditSummary(DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// The journal lines of the audited journal transactions; a null filter does not filter.
        /// </summary>
        IEnumerable<IRptTransactionJournalSecurityAudit> GetTransactionJournalSecurityAudit(DateTime? sessionFromDate, DateTime? sessionToDate, DateTime? transactionFromDate, DateTime? transactionToDate, int? JournalType, SecurityAuditJournalTransactionOperationType operationType);
    }
}
