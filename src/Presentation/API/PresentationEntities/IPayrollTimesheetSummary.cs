using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Timesheet hours of an employee on one day, for a pay run: the hours, what is paid of them,
    /// and the week they fall in.
    /// </summary>
    public interface IPayrollTimesheetSummary
    {
        int Id { get; }

        int EmployeeId { get; }

        DateTime Date { get; }

        DayOfWeek DayOfWeek { get; }

        DateTime WeekStartDate { get; }

        int PayrollCategoryId { get; }

        int? CustomerId { get; }

        int? JobId { get; }

        decimal Hours { get; }

        decimal HoursPaid { get; }

        decimal HoursUnpaid { get; }

        string Notes { get; }
    }
}
