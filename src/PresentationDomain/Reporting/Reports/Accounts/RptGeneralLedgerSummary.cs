/*
 * Holds one account row of the general ledger summary: its place in the chart, its beginning
 * balance, debits, credits, net activity and ending balance.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the general ledger summary.
    /// </summary>
    [Serializable]
    public class RptGeneralLedgerSummary : IRptGeneralLedgerSummary
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public AccountType AccountType { get; set; }

        public bool IsHeader { get; set; }

        public int Level { get; set; }

        public int? ParentId { get; set; }

        public decimal BeginningBalance { get; set; }

        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        /// <summary>
        /// Stored as given. Nothing here derives it from Debit and Credit or ties EndingBalance to
        /// BeginningBalance.
        /// </summary>
        public decimal NetActivity { get; set; }

        public decimal EndingBalance { get; set; }
    }
}
