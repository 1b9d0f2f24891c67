/*
 * Read-only shape of one account's row in a history report: its place in the chart through level,
 * parent pointer and header flag, its opening balance, twelve budget amounts, and twelve
 * current-year and twelve last-year amounts each with a year-end adjustment. It carries the same
 * period members as IRptCategoriesHistory plus budgets and chart position.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account's history: its budget, this year's and last year's amounts for each period.
    /// </summary>
    public interface IRptAccountHistory
    {
        int Id { get; }

        int AccountId { get; }

        /// <summary>
        /// A raw Int16 rather than the AccountType enum that IRptAccountSummary and
        /// IRptAccountCustom use.
        /// </summary>
        Int16 AccountType { get; }

        string Identifier { get; }

        string AccountName { get; }

        Decimal OpeningBalance { get; }

        Int32 ChartLevel { get; }

        /// <summary>
        /// Nullable pointer to the parent account's row; together with ChartLevel it places the
        /// account in the chart tree.
        /// </summary>
        Int32? ParentPtr { get; }

        bool IsHeader { get; }

        /// <summary>
        /// Budgets cover only the twelve periods; unlike CY and LY there is no budget year-end
        /// adjustment.
        /// </summary>
        Decimal BudgetPeriod1 { get; }

        Decimal BudgetPeriod2 { get; }

        Decimal BudgetPeriod3 { get; }

        Decimal BudgetPeriod4 { get; }

        Decimal BudgetPeriod5 { get; }

        Decimal BudgetPeriod6 { get; }

        Decimal BudgetPeriod7 { get; }

        Decimal BudgetPeriod8 { get; }

        Decimal BudgetPeriod9 { get; }

        Decimal BudgetPeriod10 { get; }

        Decimal BudgetPeriod11 { get; }

        Decimal BudgetPeriod12 { get; }

        Decimal CYPeriod1 { get; }

        Decimal CYPeriod2 { get; }

        Decimal CYPeriod3 { get; }

        Decimal CYPeriod4 { get; }

        Decimal CYPeriod5 { get; }

        Decimal CYPeriod6 { get; }

        Decimal CYPeriod7 { get; }

        Decimal CYPeriod8 { get; }

        Decimal CYPeriod9 { get; }

        Decimal CYPeriod10 { get; }

        Decimal CYPeriod11 { get; }

        Decimal CYPeriod12 { get; }

        Decimal CurrentYearEndAdjustment { get; }

        Decimal LYPeriod1 { get; }

        Decimal LYPeriod2 { get; }

        Decimal LYPeriod3 { get; }

        Decimal LYPeriod4 { get; }

        Decimal LYPeriod5 { get; }

        Decimal LYPeriod6 { get; }

        Decimal LYPeriod7 { get; }

        Decimal LYPeriod8 { get; }

        Decimal LYPeriod9 { get; }

        Decimal LYPeriod10 { get; }

        Decimal LYPeriod11 { get; }

        Decimal LYPeriod12 { get; }

        Decimal LastYearEndAdjustment { get; }

        /// <summary>
        /// Only a flag: the adjustment amounts are present either way as non-nullable decimals.
        /// </summary>
        bool Is13Period { get; }
    }
}
