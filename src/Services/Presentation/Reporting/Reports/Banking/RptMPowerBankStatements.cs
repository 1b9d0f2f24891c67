/*
 * Serializable report row for one bank statement line: date, details, withdrawal, deposit and
 * balance, plus an id and an integer grouping key.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptMPowerBankStatements : IRptMPowerBankStatements
    {
        public int Id { get; set; }

        public int BankStatementGroupingKey { get; set; }

        public DateTime TransactionDate { get; set; }

        public string TransactionDetails { get; set; }

        public decimal Withdrawal { get; set; }

        public decimal Deposit { get; set; }

        public decimal Balance { get; set; }

    }
}
