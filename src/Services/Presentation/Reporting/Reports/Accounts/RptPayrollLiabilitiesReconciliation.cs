/*
 * Serializable data row for the payroll-liabilities reconciliation report. It pairs an account and
 * its accrued-payroll and balance figures with one journal's details. It only stores values and
 * has no behaviour.
 */
using System;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptPayrollLiabilitiesReconciliation : IRptPayrollLiabilitiesReconciliation
    {
        #region Public Properties

        public int AcctId { get; set; }

        public string AcctNumber { get; set; }

        public string AcctName { get; set; }

        /// <summary>
        /// Both amounts are nullable, so a row can carry journal details without account totals.
        /// </summary>
        public decimal? AccruedPayrollAmt { get; set; }

        public decimal? AcctBalance { get; set; }

        public int JournalId { get; set; }

        public string JournalDesc { get; set; }

        /// <summary>
        /// Typed as the SourceJournalTypes enum here, whereas other report rows store the journal
        /// type as an int.
        /// </summary>
        public SourceJournalTypes JournalType { get; set; }

        public DateTime? JournalDate { get; set; }

        public string EventMemo { get; set; }

        /// <summary>
        /// Stored unsigned: IsCreditAmt tells which side of the ledger TransAmt belongs on.
        /// </summary>
        public decimal? TransAmt { get; set; }

        public bool IsCreditAmt { get; set; }

        public string JobNumber { get; set; }

        public int? EventId { get; set; }

        public int? EventType { get; set; }

        public bool IsAdjustment { get; set; }

        #endregion

    }
}
