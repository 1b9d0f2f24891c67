/*
 * Merges dated timesheet lines into report rows that hold one hour column per weekday.
 * GetAmalgamatedTimeSheetList walks the input in order and passes each line to
 * UpdateMatchingEntry. That method either writes the line's hours into a free day column of an
 * existing row with the same parent, customer, payroll category, job and employee, or builds a new
 * row copied from the line and appends it. The output list is the state the two methods share, and
 * the ref counter nextEntryId numbers each new row and ends at the next unused value for the
 * caller.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    public class PayrollTimesheetHelper
    {
        /// <summary>
        /// Input order decides which row a line lands in, since each line takes the first
        /// compatible row built so far; nextEntryId comes back increased by the number of rows
        /// created.
        /// </summary>
        public static List<RptPayrollTimesheet> GetAmalgamatedTimeSheetList(IEnumerable<RptPayrollTimesheet> resultList, System.DayOfWeek firstDay, ref int nextEntryId)
        {
            var returnList = new List<RptPayrollTimesheet>();

            foreach (var timesheetEntry in resultList)
            {
                UpdateMatchingEntry(returnList, timesheetEntry, ref nextEntryId, firstDay);

                // The test reads the day columns of the input line itself, not those of the row
                // its hours were written into.
                if (IsEmptyTimesheetLine(timesheetEntry))
                    returnList.Remove(timesheetEntry);
            }
            return returnList;
        }
        
        /// <summary>
        /// True only when all seven day columns are null; a column holding zero counts as filled.
        /// </summary>
        private static bool IsEmptyTimesheetLine(IRptPayrollTimesheet timesheet)
        {
            return timesheet.SunHours == null && timesheet.MonHours == null && timesheet.TueHours == null &&
                   timesheet.WedHours == null && timesheet.ThurHours == null && timesheet.FriHours == null &&
                   timesheet.SatHours == null ;
        }

        /// <summary>
        /// Lines are grouped only by the five key fields, not by week or by firstDay, so lines from
        /// different weeks with the same keys can share a row when their weekdays differ.
        /// </summary>
        private static void UpdateMatchingEntry(List<RptPayrollTimesheet> list, IRptPayrollTimesheet currentLine, ref int nextEntryId, System.DayOfWeek firstDay)
        {
            RptPayrollTimesheet matchingEntry = null;
            // The query is lazy, so the per-day filter below builds on it, and Count and First
            // each run it again over the list as it stands at that moment.
            var timeSheetEntryList = list.Where(
                line =>
                line.ParentId == currentLine.ParentId && line.CustomerID == currentLine.CustomerID &&
                line.PayrollCategory.Id == currentLine.PayrollCategory.Id && line.JobId == currentLine.JobId &&
                line.EmpId == currentLine.EmpId).Select(line=> line);

            var newEntry = false;

            // Each case picks the first key-matching row whose column for the line's weekday is
            // still null. Example: Monday 8 h and Monday 4 h for one employee and job give rows A
            // and B with MonHours 8 and 4; a Tuesday 6 h line after them fills A's TueHours,
            // because A comes first.
            switch (currentLine.EntryDate.DayOfWeek)
            {
                case System.DayOfWeek.Sunday:

                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.SunHours == null).Select(entry=> entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    // If the line's Hours is null the column stays null, so a later line for the
                    // same weekday can still claim this row.
                    matchingEntry.SunHours = currentLine.Hours;

                    break;
                case System.DayOfWeek.Monday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.MonHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.MonHours = currentLine.Hours;
                    break;
                case System.DayOfWeek.Tuesday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.TueHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.TueHours = currentLine.Hours;
                    break;
                case System.DayOfWeek.Wednesday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.WedHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.WedHours = currentLine.Hours;
                    break;
                case System.DayOfWeek.Thursday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.ThurHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.ThurHours = currentLine.Hours;
                    break;
                case System.DayOfWeek.Friday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.FriHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.FriHours = currentLine.Hours;
                    break;
                case System.DayOfWeek.Saturday:
                    timeSheetEntryList = timeSheetEntryList.Where(entry => entry.SatHours == null).Select(entry => entry);

                    if (timeSheetEntryList.Count() == 0)
                    {
                        matchingEntry = new RptPayrollTimesheet();
                        newEntry = true;
                    }
                    else
                        matchingEntry = timeSheetEntryList.First();

                    matchingEntry.SatHours = currentLine.Hours;
                    break;
            }

            // Only new rows take descriptive fields from the line; a reused row keeps the
            // EntryDate, Notes and other values of the line that created it.
            if (newEntry)
            {
                // EntryIdentifier comes from the running counter, while EntryId is copied from the
                // source line.
                matchingEntry.EntryIdentifier = nextEntryId;
                matchingEntry.ParentId = currentLine.ParentId;
                matchingEntry.EntryId = currentLine.EntryId;
                matchingEntry.EmpId = currentLine.EmpId;
                matchingEntry.ActivityName = currentLine.ActivityName;
                matchingEntry.CustomerName = currentLine.CustomerName;
                matchingEntry.CustomerID = currentLine.CustomerID;
                matchingEntry.EmpIdentifier = currentLine.EmpIdentifier;
                matchingEntry.EmpName = currentLine.EmpName;
                matchingEntry.EntryDate = currentLine.EntryDate;
                matchingEntry.JobName = currentLine.JobName;
                matchingEntry.Notes = currentLine.Notes;
                matchingEntry.PayrollCategory = currentLine.PayrollCategory;
                matchingEntry.StartStopDescription = currentLine.StartStopDescription;
                matchingEntry.FirstDay = firstDay;
                matchingEntry.CustomList1 = currentLine.CustomList1;
                matchingEntry.CustomList2 = currentLine.CustomList2;
                matchingEntry.CustomList3 = currentLine.CustomList3;
                matchingEntry.StartDate = currentLine.StartDate;
                matchingEntry.EndDate = currentLine.EndDate;
                matchingEntry.Identifier = currentLine.Identifier;
                matchingEntry.JobId = currentLine.JobId;
                // Adding the row here makes it visible to the key search for every later line in
                // the same run.
                list.Add(matchingEntry);

                nextEntryId++;
            }
        }
    }
}
