using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// Hours that an employee worked on one day, from a timesheet entry or an activity slip.
    /// </summary>
    public class TimesheetSummary : ITimesheetSummary
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public int PayrollCategory { get; set; }

        public int? Activity { get; set; }

        public int? Customer { get; set; }

        public int? Job { get; set; }

        public decimal Hour { get; set; }

        public decimal HoursPaid { get; set; }

        public string Notes { get; set; }

        public string StartStopDescription { get; set; }
    }
}
