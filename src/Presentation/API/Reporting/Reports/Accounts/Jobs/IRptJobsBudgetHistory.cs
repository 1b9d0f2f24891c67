/*
 * A job budget history row, keyed by job and account, is read-only. It holds an opening balance
 * and a budget, twelve current-year period figures plus a year-end adjustment, and the same
 * thirteen figures for last year.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs
{
    /// <summary>
    /// One account of a job's budget history.
    /// </summary>
    public interface IRptJobsBudgetHistory
    {
        Int32 Id { get; }

        Int32 JobId { get; }

        String JobName { get; }

        String JobNumber { get; }

        String AccountNumber { get; }

        String AccountName { get; }

        Decimal OpeningBalance { get; }

        Decimal Budget { get; }

        /// <summary>
        /// Periods are numbered from 1, so code mapping them into an array puts CYPeriod1 at index
        /// 0. Each year has 12 period fields plus its end adjustment, 26 values in all across both
        /// years.
        /// </summary>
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

        Boolean IsPeriod { get; }
    }
}
