using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An activity slip that is a timesheet entry of an employee: its hourly payroll category, hours and what was paid.
    /// </summary>
    public class TimesheetSummary : ITimesheetSummary
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public int PayrollCategory { get; set; }

        public int Activity { get; set; }

        public int? Customer { get; set; }

        public int? Job { get; set; }

        public decimal Hour { get; set; }

        public decimal HoursPaid { get; set; }

        public string Notes { get; set; }

        public string StartStopDescription { get; set; }
    }
}
