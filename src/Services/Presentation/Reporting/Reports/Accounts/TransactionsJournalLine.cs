/*
 * Serializable journal line that BuildFlat turns into one report row each. It links to its
 * business event through JournalTransactionRecordId, and to an account and an optional job.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public  class TransactionsJournalLine
    {
        #region Properties
        public int JournalLineId { get; set; }

        public int JournalTransactionRecordId { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public string AllocationMemo { get; set; }

        public int AccountId { get; set; }

        /// <summary>
        /// Null when the line has no job; BuildFlat then leaves the row's Job null.
        /// </summary>
        public int? JobId { get; set; }

        /// <summary>
        /// Tells which side Amount is on; the report row splits it into Debit or Credit.
        /// </summary>
        public bool IsCredit { get; set; }

        public IAmount Amount { get; set; }

        public IRptCurrency Currency { get; set; }
        #endregion

    }
}
