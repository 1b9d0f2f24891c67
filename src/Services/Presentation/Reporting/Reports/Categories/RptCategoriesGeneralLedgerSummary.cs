/*
 * Holds one category general ledger summary row: the account and category it belongs to, its
 * amounts split as Amount, Debit and Credit, and the beginning, net and ending balances. There is
 * no logic, and every value is stored exactly as assigned.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
    using System;

    [Serializable]
    public class RptCategoriesGeneralLedgerSummary : IRptCategoriesGeneralLedgerSummary
    {
        public int Id { get; set; }

        public int? AccountId { get; set; }

        public int? CategoryId { get; set; }

        public bool Is13Period { get; set; }

        public int? BusinessEventId { get; set; }

        public bool IsActive { get; set; }

        public bool? IsCredit { get; set; }

        public string AccountName { get; set; }

        public string AccountIdentifier { get; set; }

        public int AccountType { get; set; }

        public string CategoryName { get; set; }

        public string CategoryNumber { get; set; }

        public decimal Amount { get; set; }

        public decimal? Debit { get; set; }

        public decimal? Credit { get; set; }

        public decimal netActivity { get; set; }

        public decimal beginningBalance { get; set; }

        /// <summary>
        /// Stored as given: nothing here computes or checks it. A row with beginningBalance 100 and
        /// netActivity 25 keeps whatever endingBalance was assigned, which may differ from 125.
        /// </summary>
        public decimal endingBalance { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }

        public bool IsActiveState { get; set; }
    }
}
