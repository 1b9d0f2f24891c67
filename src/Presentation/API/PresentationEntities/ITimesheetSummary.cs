using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Hours that an employee worked on one day, from a timesheet entry or an activity slip.
    /// </summary>
    public interface ITimesheetSummary
    {
        int Id { get; }

        DateTime Date { get; }

        /// <summary>The hourly wages payroll category.</summary>
        int PayrollCategory { get; }

        int? Activity { get; }

        int? Customer { get; }

        int? Job { get; }

        decimal Hour { get; }

        decimal HoursPaid { get; }

        string Notes { get; }

        string StartStopDescription { get; }
    }
}
