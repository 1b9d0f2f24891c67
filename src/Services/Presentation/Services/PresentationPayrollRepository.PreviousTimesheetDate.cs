using System;
using System.Linq;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Gets the date of the timesheet prior to the given start date for the given employee.
        /// </summary>
        /// <param name="employeeId">The employee id.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns>
        /// The date of the timesheet prior to the given start date for the given employee.
        /// </returns>
        public DateTime? GetPreviousTimesheetDate(int employeeId, DateTime startDate)
        {
            using (var context = CreateEFDataContext())
            {
                // Comparing against the start of the start date's day excludes every entry on that
                // day, even ones earlier than a start date that carries a time of day.
                var result = context.GetTable<Huxley.Presentation.Entities.EF.PTimesheetEntry>().Where(timesheetEntry => timesheetEntry.Date < startDate.StartOfDay() && timesheetEntry.EmployeeId == employeeId)
                                   .OrderByDescending(timesheetEntry => timesheetEntry.Date).Select(timesheetEntry => new TimesheetSummary
                                   {
                                       Id = timesheetEntry.RecordID,
                                       Date = timesheetEntry.Date,
                                       PayrollCategory = timesheetEntry.HourlyWagesPayrollCategoryId,
                                       Customer = timesheetEntry.CustomerId,
                                       Job = timesheetEntry.JobId,
                                       Hour = timesheetEntry.Hours,
                                       HoursPaid = timesheetEntry.HoursPaid,
                                       Notes = timesheetEntry.Notes,
                                       StartStopDescription = timesheetEntry.StartStopDescription
                                   }).Take(1);
                // Any and First each run the query against the database, so the lookup is issued
                // twice; both must run before the context is disposed.
                if (result.Any())
                {
                    return result.First().Date;
                }
            }
            // Null means the employee has no entry before the start date.
            return null;
        }


        /// <summary>
        /// Gets the current week date. Returns the existing timesheet entry date if there is no initial date. Otherwise
        /// it uses the difference between the existing timesheet entry date and the start date and increments the initial date by that value.
        /// </summary>
        /// <param name="initialDate">The initial date; if null, the existing timesheet entry date is returned.</param>
        /// <param name="existingSummaryDate">The first timesheet entry date.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns>
        /// The converted date.
        /// </returns>
        private static DateTime GetCurrentWeekDate(DateTime? initialDate, DateTime existingSummaryDate, DateTime startDate)
        {
            if (initialDate != null)
            {

                // The offset is measured from the start date, so an entry two days after the start
                // date maps to two days after the initial date; an entry before the start date
                // gives a negative offset and moves the result earlier.
                TimeSpan interval = existingSummaryDate - startDate;
                return initialDate.Value + interval;
            }

            // Without an initial date the existing entry date is returned unshifted.
            return existingSummaryDate;
        }
    }
}
