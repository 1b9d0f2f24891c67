using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity slip that is a timesheet entry of an employee: its hourly payroll category, hours and what was paid.
    /// </summary>
    public interface ITimesheetSummary
    {
        int Id { get; }

        DateTime Date { get; }

        int PayrollCategory { get; }

        int Activity { get; }

        int? Customer { get; }

        int? Job { get; }

        decimal Hour { get; }

        decimal HoursPaid { get; }

        string Notes { get; }

        string StartStopDescription { get; }
    }
}
