/*
 * Holds timesheet hours that have not yet been paid, with the employee's hourly rate, weekly hours
 * and pay frequency beside the unpaid hours and a calculated amount.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// Timesheet hours that have not been paid yet.
    /// </summary>
    public interface IRptPayrollTimesheetUnprocessed
    {
        int Id { get; }

        IRptCardSummary Employee { get; }

        decimal? EmpHourlyRate { get; }

        decimal? EmpWeeklyHrs { get; }

        DateTime EntryDate { get; }

        string PayrollCategory { get; }

        decimal UnpaidHours { get; }

        decimal CalcAmount { get; }

        string CustomerName { get; }

        string ActivityIdentifier { get; }

        string ActivityName { get; }

        string JobName { get; }

        PayFrequency PayFrequency { get; }

        /// <summary>
        /// Selected has only a getter, so it cannot be ticked through this interface.
        /// </summary>
        bool Selected { get; }
    }
}
