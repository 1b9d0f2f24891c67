/*
 * Holds one row of a bank reconciliation report as a serializable set of auto-properties
 * implementing IRptReconciliation, with no logic of its own. Account fields, dates and amounts are
 * independent values, and nothing here keeps them consistent with each other.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptReconciliation : IRptReconciliation
    {
        #region IRptReconciliation Members

        public int Id { get; set; }

        public bool DateOccurredIs13Period { get; set; }

        public int? RecordID { get; set; }

        public int? AccountID { get; set; }

        /// <summary>
        /// Holds several dates as a single string, which this class does not parse.
        /// </summary>
        public string ListOfTransactionDate { get; set; }

        public DateTime? BankStatementDate { get; set; }

        public Int16 AccountNumberPrefix { get; set; }

        /// <summary>
        /// The account number is an int, so leading zeros cannot be kept. The prefix is a separate
        /// Int16.
        /// </summary>
        public int AcountNumber { get; set; }

        public string AccountIdentifier { get; set; }

        public string AcountName { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencyName { get; set; }

        public decimal? OpeningBalance { get; set; }

        public decimal? GroupAmount { get; set; }

        public bool IsPrintFromUI { get; set; }

        public string Identifier { get; set; }

        public DateTime? DateOccurred { get; set; }

        /// <summary>
        /// Stored as given. Unlike RptBankRegister.MemoPayee, it is not computed here from Memo,
        /// Payee or DisplayPayee.
        /// </summary>
        public string MemoOrPayee { get; set; }

        /// <summary>
        /// Withdraw and Deposit are separate nullable values, not derived from one amount as in
        /// RptBankRegister.
        /// </summary>
        public decimal? Withdraw { get; set; }

        public decimal? Deposit { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public DateTime? LastReconciledDate { get; set; }

        public string Memo { get; set; }

        public string Name { get; set; }

        public string Payee { get; set; }

        public string AllocationMemo { get; set; }

        public int ReconcileType { get; set; }

        public bool DisplayPayee { get; set; }

        #endregion
    }
}
