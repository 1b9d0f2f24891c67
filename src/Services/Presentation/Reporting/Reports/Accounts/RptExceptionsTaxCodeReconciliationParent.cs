/*
 * Holds the summary block of a tax code reconciliation exceptions report, with the expected,
 * actual and out-of-balance amounts, a total, a difference, the end date, headings, and the
 * account's identity and type.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsTaxCodeReconciliationParent : IRptExceptionsTaxCodeReconciliationParent, ILookupKey
    {
        public string AccountHeader { get; set; }
        /// <summary>
        /// The three balance amounts are non-nullable and default to 0, while Total and Difference
        /// are nullable and default to null.
        /// </summary>
        public decimal ExpectedAccountBalanceAmount { get; set; }
        public decimal ActualAccountBalanceAmount { get; set; }
        public decimal OutOfBalanceAmount { get; set; }
        public decimal? Total { get; set; }
        public decimal? Difference { get; set; }
        public DateTime EndDate { get; set; }
        public string PossibleExceptionsHeader { get; set; }
        /// <summary>
        /// Nullable, so a summary may carry no account record.
        /// </summary>
        public int? AccountRecordID { get; set; }
        public string Identifier { get; set; }
        public string AccountName { get; set; }
        public string AccountDescription { get; set; }
        public VALNEVIK.Huxley.API.Entities.SubAccountType SubType { get; set; }
        public VALNEVIK.Huxley.API.Entities.AccountType AccountType { get; set; }
        /// <summary>
        /// Private setter: only code inside this class can assign Id.
        /// </summary>
        public int Id { get; private set; }
    }
}
