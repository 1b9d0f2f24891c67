using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads an employee's timesheets: the timesheet entries and the activity slips that count as
    /// timesheet hours.
    /// </summary>
    public interface IPresentationTimesheetService : IService
    {
        /// <summary>
        /// The hours between the two dates, by date; with an initial date they are moved into the
        /// week that starts there.
        /// </summary>
        IEnumerable<ITimesheetSummary> GetTimesheetSummary(int employeeId, DateTime? initialDate, DateTime startDate, DateTime endDate);

        /// <summary>The week of the last hours before the start date, or null when there are none.</summary>
        IEnumerable<ITimesheetSummary> GetPreviousTimesheetSummary(int employeeid, DateTime startDate);
    }
}
