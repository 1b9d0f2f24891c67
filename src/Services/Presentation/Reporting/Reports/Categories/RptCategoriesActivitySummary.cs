/*
 * Holds one row of a categories activity summary report as plain settable properties, read by
 * report code through its interface. No member has logic, so whatever fills the row decides every
 * value.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    [Serializable]
    public class RptCategoriesActivitySummary :
        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories.IRptCategoriesActivitySummary
    {
        public int Id { get; set; }
        public int? AccountId { get; set; }
        public int? CategoryId { get; set; }
        public int GrandTotalId { get; set; }
        public bool Is13Period { get; set; }
        public int? BusinessEventId { get; set; }
        public bool IsActive { get; set; }
        public bool? IsCredit { get; set; }
        public string AccountName { get; set; }
        public int AccountNumber { get; set; }
        public int AccountType { get; set; }
        public string CategoryName { get; set; }
        public string CategoryNumber { get; set; }

        /// <summary>
        /// Debit and Credit are nullable, so a row can leave either side empty. netActivity,
        /// beginningBalance and endingBalance are plain decimals that read 0 until assigned.
        /// </summary>
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }

        public decimal netActivity { get; set; }
        public decimal beginningBalance { get; set; }
        public decimal endingBalance { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency Currency { get; set; }

        public bool IsActiveState { get; set; }
    }
}
