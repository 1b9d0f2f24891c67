/*
 * Holds one employee's amount and hours for one payroll category in up to five periods, stored as
 * paired PeriodNAmount and PeriodNHours members.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's amounts and hours of one payroll category in up to five periods.
    /// </summary>
    public interface IRptRegisterDetail
    {
        int Id { get; }

        IRptPayrollCategory PayrollCategory { get; }

        /// <summary>
        /// Each period value is nullable, so an empty period can be told apart from one that totals
        /// zero.
        /// </summary>
        decimal? Period1Amount { get; }

        decimal? Period2Amount { get; }

        decimal? Period3Amount { get; }

        decimal? Period4Amount { get; }

        decimal? Period5Amount { get; }

        decimal? Period1Hours { get; }

        decimal? Period2Hours { get; }

        decimal? Period3Hours { get; }

        decimal? Period4Hours { get; }

        decimal? Period5Hours { get; }

        bool IsEntitlement { get; }

        int EmpPayDtlsId { get; }

        IRptCardSummary Employee { get; }
    }
}
