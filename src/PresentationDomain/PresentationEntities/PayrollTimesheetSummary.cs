using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// Timesheet hours of an employee on one day, for a pay run: the hours, what is paid of them,
    /// and the week they fall in.
    /// </summary>
    [Serializable]
    public class PayrollTimesheetSummary : IPayrollTimesheetSummary
    {
        public int Id { get; set; }

        public int EmployeeId { get; set; }

        public DateTime Date { get; set; }

        public DayOfWeek DayOfWeek { get; set; }

        public DateTime WeekStartDate { get; set; }

        public int PayrollCategoryId { get; set; }

        public int? CustomerId { get; set; }

        public int? JobId { get; set; }

        public decimal Hours { get; set; }

        public decimal HoursPaid { get; set; }

        public decimal HoursUnpaid { get; set; }

        public string Notes { get; set; }
    }
}
