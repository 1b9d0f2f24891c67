/*
 * Serializable report row holding one category's balance history for one account: account and
 * category identity, twelve current-year period amounts with a year-end adjustment, the same set
 * for last year, and a 13-period flag.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Categories;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Categories
{
    /// <summary>
    /// [Serializable] marks instances as eligible for the runtime's serializers.
    /// </summary>
    [Serializable]
    public class RptCategoriesHistory : IRptCategoriesHistory
    {
        public string CategoryNumber { get; set; }

        public string CategoryName { get; set; }

        public int Id { get; set; }

        public int AccountId { get; set; }

        public short AccountType { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public int CategoryId { get; set; }

        /// <summary>
        /// The period columns are non-nullable decimals, so a period with no value reads as 0
        /// rather than null.
        /// </summary>
        public decimal CYPeriod1 { get; set; }

        public decimal CYPeriod2 { get; set; }

        public decimal CYPeriod3 { get; set; }

        public decimal CYPeriod4 { get; set; }

        public decimal CYPeriod5 { get; set; }

        public decimal CYPeriod6 { get; set; }

        public decimal CYPeriod7 { get; set; }

        public decimal CYPeriod8 { get; set; }

        public decimal CYPeriod9 { get; set; }

        public decimal CYPeriod10 { get; set; }

        public decimal CYPeriod11 { get; set; }

        public decimal CYPeriod12 { get; set; }

        public decimal CurrentYearEndAdjustment { get; set; }


        /// <summary>
        /// The LY columns mirror the CY columns one for one, with LastYearEndAdjustment matching
        /// CurrentYearEndAdjustment.
        /// </summary>
        public decimal LYPeriod1 { get; set; }

        public decimal LYPeriod2 { get; set; }

        public decimal LYPeriod3 { get; set; }

        public decimal LYPeriod4 { get; set; }

        public decimal LYPeriod5 { get; set; }

        public decimal LYPeriod6 { get; set; }

        public decimal LYPeriod7 { get; set; }

        public decimal LYPeriod8 { get; set; }

        public decimal LYPeriod9 { get; set; }

        public decimal LYPeriod10 { get; set; }

        public decimal LYPeriod11 { get; set; }

        public decimal LYPeriod12 { get; set; }

        public decimal LastYearEndAdjustment { get; set; }

        /// <summary>
        /// Is13Period is a plain flag; nothing in this class links it to the adjustment amounts.
        /// </summary>
        public bool Is13Period { get; set; }


    }
}
