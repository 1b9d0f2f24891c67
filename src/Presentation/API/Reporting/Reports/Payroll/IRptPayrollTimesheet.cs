/*
 * Holds one timesheet row for an employee, payroll category, activity, job and customer. It
 * carries the hours of each weekday, the row's total Hours, and the StartDate and EndDate of the
 * span being reported.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A timesheet row: one employee, category, job and customer, with the hours of each weekday.
    /// </summary>
    public interface IRptPayrollTimesheet
    {
        int ParentId { get; }

        int EntryId { get; }

        int EmpId { get; }

        string EmpName { get; }

        string EmpIdentifier { get; }

        DateTime EntryDate { get; }

        IRptPayrollCategory PayrollCategory { get; }

        string ActivityName { get; }

        string JobName { get; }

        int? CustomerID { get; }

        string CustomerName { get; }

        string Notes { get; }

        string StartStopDescription { get; }

        decimal? Hours { get; }

        int EntryIdentifier { get; }

        /// <summary>
        /// FirstDay is a DayOfWeek that names the first day of the week. It is kept separately from
        /// the fixed Monday-to-Sunday names of these columns.
        /// </summary>
        decimal? MonHours { get; }

        decimal? TueHours { get; }

        decimal? WedHours { get; }

        decimal? ThurHours { get; }

        decimal? FriHours { get; }

        decimal? SatHours { get; }

        decimal? SunHours { get; }

        DayOfWeek FirstDay { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        DateTime StartDate { get; }

        DateTime EndDate { get; }

        string Identifier { get; }

        int? JobId { get; }
    }
}
