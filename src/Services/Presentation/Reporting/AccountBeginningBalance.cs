using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// An account's balance as at a date, debits less credits; a header account holds the sum of
    /// the accounts under it.
    /// </summary>
    public class AccountBeginningBalance
    {
        public int RecordID { get; set; }

        public short AcctType { get; set; }

        public decimal BalanceAsAt { get; set; }

        public DateTime AsAt { get; set; }
    }
}
