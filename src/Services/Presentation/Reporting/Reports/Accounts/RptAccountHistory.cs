/*
 * Serializable report row holding one account's balance history. It has an opening balance, twelve
 * budget periods, twelve current-year and twelve last-year periods, and a year-end adjustment for
 * each year. The constructor zeroes the current-year and last-year amounts and both adjustments
 * through one chained assignment.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptAccountHistory : IRptAccountHistory
    {
        #region Public Properties

        public int Id { get; set; }

        public int AccountId { get; set; }

        public Int16 AccountType { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public Decimal OpeningBalance { get; set; }

        /// <summary>
        /// The account's level in the chart, with ParentPtr pointing at its parent record.
        /// </summary>
        public Int32 ChartLevel { get; set; }

        public Int32? ParentPtr { get; set; }

        public bool IsHeader { get; set; }

        /// <summary>
        /// BudgetPeriod1 to BudgetPeriod12 are one value per period and are not part of the
        /// constructor's zeroing chain.
        /// </summary>
        public Decimal BudgetPeriod1 { get; set; }

        public Decimal BudgetPeriod2 { get; set; }

        public Decimal BudgetPeriod3 { get; set; }

        public Decimal BudgetPeriod4 { get; set; }

        public Decimal BudgetPeriod5 { get; set; }

        public Decimal BudgetPeriod6 { get; set; }

        public Decimal BudgetPeriod7 { get; set; }

        public Decimal BudgetPeriod8 { get; set; }

        public Decimal BudgetPeriod9 { get; set; }

        public Decimal BudgetPeriod10 { get; set; }

        public Decimal BudgetPeriod11 { get; set; }

        public Decimal BudgetPeriod12 { get; set; }

        /// <summary>
        /// CYPeriod1 to CYPeriod12 hold the current year's per-period amounts.
        /// </summary>
        public Decimal CYPeriod1 { get; set; }

        public Decimal CYPeriod2 { get; set; }

        public Decimal CYPeriod3 { get; set; }

        public Decimal CYPeriod4 { get; set; }

        public Decimal CYPeriod5 { get; set; }

        public Decimal CYPeriod6 { get; set; }

        public Decimal CYPeriod7 { get; set; }

        public Decimal CYPeriod8 { get; set; }

        public Decimal CYPeriod9 { get; set; }

        public Decimal CYPeriod10 { get; set; }

        public Decimal CYPeriod11 { get; set; }

        public Decimal CYPeriod12 { get; set; }

        /// <summary>
        /// Kept apart from the twelve periods, so a year's total must add it separately.
        /// </summary>
        public Decimal CurrentYearEndAdjustment { get; set; }

        /// <summary>
        /// LYPeriod1 to LYPeriod12 mirror the CY fields for the previous year.
        /// </summary>
        public Decimal LYPeriod1 { get; set; }

        public Decimal LYPeriod2 { get; set; }

        public Decimal LYPeriod3 { get; set; }

        public Decimal LYPeriod4 { get; set; }

        public Decimal LYPeriod5 { get; set; }

        public Decimal LYPeriod6 { get; set; }

        public Decimal LYPeriod7 { get; set; }

        public Decimal LYPeriod8 { get; set; }

        public Decimal LYPeriod9 { get; set; }

        public Decimal LYPeriod10 { get; set; }

        public Decimal LYPeriod11 { get; set; }

        public Decimal LYPeriod12 { get; set; }

        public Decimal LastYearEndAdjustment { get; set; }

        /// <summary>
        /// Marks accounts whose history includes a thirteenth period, which has no property of its
        /// own here.
        /// </summary>
        public bool Is13Period { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The chain assigns right to left, so every listed field ends at 0. OpeningBalance and the
        /// budget periods are not in it and keep the decimal default, which is also zero.
        /// </summary>
        public RptAccountHistory()
        {
            CurrentYearEndAdjustment = LastYearEndAdjustment = LYPeriod12 = LYPeriod11 = LYPeriod10 = LYPeriod9 = LYPeriod8 = LYPeriod7 = LYPeriod6 = LYPeriod5 = LYPeriod4 = LYPeriod3 = LYPeriod2 = LYPeriod1 = CurrentYearEndAdjustment = CYPeriod12 = CYPeriod11 = CYPeriod10 = CYPeriod9 = CYPeriod8 = CYPeriod7 = CYPeriod6 = CYPeriod5 = CYPeriod4 = CYPeriod3 = CYPeriod2 = CYPeriod1 = 0;
        }

        #endregion
    }
}
