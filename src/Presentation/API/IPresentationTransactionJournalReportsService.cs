using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the transaction journal reports of a company file.
    /// </summary>
    public interface IPresentationTransactionJournalReportsService
    {
        /// <summary>
        /// The journal lines of the transactions dated in the range of the journal (all when null);
        /// isDisbursement, when given, keeps the payments (true) or the receipts (false) only.
        /// </summary>
        IEnumerable<IRptTransactionJournal> GetTransactionJournal(DateTime? fromDate, DateTime? toDate, int? JournalType, Period13Options period13Option, bool? isDisbursement);

        /// <summary>Every journal transaction, by its id only.</summary>
        IEnumerable<IRptTransactionJournal> GetTransactionJournalFiltered();

        /// <summary>The header of the business event of the journal.</summary>
        IEnumerable<IRptJournals> GetJournalHeader(int RecID, int SourceJournal);

        IEnumerable<IRptUser> GetUserList();
    }
}
