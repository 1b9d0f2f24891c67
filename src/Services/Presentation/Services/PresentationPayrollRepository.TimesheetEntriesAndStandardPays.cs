/*
 * Builds row lists for two payroll reports. GetEntries loads every timesheet entry with default
 * preferences and numbers the entries in load order. It then left-joins each entry's employee to
 * that employee's custom list values and identifiers, and spreads the daily hours into one column
 * per weekday. GetSummaryDetails takes the standard-pay totals for the category and employee
 * filters and adds tags, custom list values and last-payment data to each employee row. It then
 * sorts and offsets the rows and passes them to RepositoryHelper.SetCustomColumns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Constant;
using VALNEVIK.Huxley.Presentation.API.Reporting.MessageObjects;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Repository;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Domain.API.Constant;


using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.API.MessageObjects;
using System.Data;
using EDLib = VALNEVIK.Huxley.Presentation.Repository.ExchangeDataLib;
using EntityTrackBehaviour = VALNEVIK.Huxley.DataAccessLayer.EntityTrackBehaviour;
using VALNEVIK.Huxley.Presentation.Constant;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        public List<RptPayrollTimesheet> GetEntries()
        {   
            var preferences = new Preferences();
            // These three indexes both select which custom lists to load and fix the slots read
            // later as Lists[0] to Lists[2].
            var customListRange = new List<int> { 0, 1, 2 };

            // GroupJoin over the index range gives each employee an array with one slot per index,
            // in order, holding the first value for that index or the default when there is none.
            // For example, values at indexes 0 and 2 give [v0, default, v2].
            var customLists = AllEntriesCustomLists(null, preferences, customListRange)
                .GroupBy(v => v.RecordID, (id, grp) => new
                {
                    RecordID = id,
                    Lists = customListRange.GroupJoin(grp, i => i, i => i.ListIndex,
                        (i, values) => values?.Select(v => v.Value).FirstOrDefault()).ToArray()
                });
            // Entries are joined to identifiers by employee RecordID, so an employee with several
            // identifier records yields one output row per match.
            var identifiers = AllEntriesIdentifiers(null, preferences, customListRange);

            // EntryIdentifier is the 1-based position in load order. The final OrderBy uses it to
            // restore that order after the joins.
            var entries = LoadEntries(null, preferences, customListRange, new Dictionary<EntrySortBy, int>())
                .Select((a, i) => new { EntryIdentifier = i + 1, a.Entry, a.DailyHours });

            // DefaultIfEmpty keeps entries that have no custom lists or identifier. In that case
            // list and identifier are null, the CustomList fields become null and Identifier
            // becomes "".
            return (from activity in entries
                    join tmpList in customLists on activity.Entry.Employee.RecordID equals tmpList.RecordID into tmpLists
                    from list in tmpLists.DefaultIfEmpty()
                    join tmpIdentifier in identifiers on activity.Entry.Employee.RecordID equals tmpIdentifier.RecordID into tmpIdentifiers
                    from identifier in tmpIdentifiers.DefaultIfEmpty()
                    select new RptPayrollTimesheet
                    {
                        EntryIdentifier = activity.EntryIdentifier,
                        EntryId = activity.Entry.EntryId,
                        ParentId = activity.Entry.ParentId,
                        EmpId = activity.Entry.Employee.RecordID,
                        EmpName = GetFormattedCardName(activity.Entry.Employee, true),
                        EmpIdentifier = activity.Entry.Employee.CardIdentifier,
                        EntryDate = activity.Entry.EntryDate,
                        PayrollCategory = new RptPayrollCategory(activity.Entry.PayrollCategory),
                        ActivityName = activity.Entry.ActivityName,
                        JobName = activity.Entry.JobName,
                        CustomerName = activity.Entry.Customer?.IsIndividual ?? false
                            ? String.Concat(activity.Entry.Customer?.Name2, " ", activity.Entry.Customer?.Name).Trim()
                            : activity.Entry.Customer?.CompanyName,
                        CustomerID = activity.Entry.Customer?.RecordID,
                        Notes = activity.Entry.Notes,
                        StartStopDescription = activity.Entry.StartStopDescription,
                        CustomList1 = list?.Lists[0],
                        CustomList2 = list?.Lists[1],
                        CustomList3 = list?.Lists[2],
                        Identifier = identifier?.Identifier ?? "",
                        JobId = activity.Entry.JobId,
                        SunHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Sunday),
                        MonHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Monday),
                        TueHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Tuesday),
                        WedHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Wednesday),
                        ThurHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Thursday),
                        FriHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Friday),
                        SatHours = activity.DailyHours.GetValueElseDefault(DayOfWeek.Saturday),
                        FirstDay = preferences.FirstDayOfWeek,
                        StartDate = preferences.StartDate,
                        EndDate = preferences.EndDate
                    })
                .OrderBy(l => l.EntryIdentifier).ToList();
        }      

        public List<RptStandardPayDetails> GetSummaryDetails(Dictionary<SummaryColumn, PresentationColumnDetails> allColumns,
            Dictionary<SummaryColumn, int> columnSortOrder, int startingRowIndex, int? startPageIndex, int? pageStart,
            int? pageEnd, int? employeeFilterId, List<int> categoryFilterList, Dictionary<DayOfWeek, decimal?> dailyHours)
        {
            var totals = GetSummaryDetailAmounts(categoryFilterList, employeeFilterId);
            var list = CreateStandardPayDetails(totals, dailyHours);
            // The card ids come from the totals, so the tag, list and payment lookups only cover
            // employees that have totals.
            var employeeIds = list.Select(l => l.PayrollEmployeeDetails.EmployeeCardId).ToArray();
            var tags = GetTagsForCards(employeeIds);
            var values1 = GetCustomListForCards<ListGroup.Lists1, int>(employeeIds);
            var last_payment = GetLastPaymentEvents(employeeIds.ToList());

            // Select changes each row in place and returns the same object. It runs lazily, only
            // when ToList enumerates the sorted sequence.
            var orderedList = list.Select(sp =>
            {
                // Concatenates Tag1 from every matching tag record with no separator. With no
                // matches the result is an empty string.
                sp.PayrollEmployeeDetails.Identifier = String.Concat(tags.Where(t => t.RecordID == sp.PayrollEmployeeDetails.EmployeeCardId).Select(t => t.Tag1));
                sp.PayrollEmployeeDetails.CustomList1 = values1.FirstOrDefault(v => v.CardId == sp.PayrollEmployeeDetails.EmployeeCardId && v.ListIndex == 0)?.Value ?? "";
                sp.PayrollEmployeeDetails.CustomList2 = values1.FirstOrDefault(v => v.CardId == sp.PayrollEmployeeDetails.EmployeeCardId && v.ListIndex == 1)?.Value ?? "";
                sp.PayrollEmployeeDetails.CustomList3 = values1.FirstOrDefault(v => v.CardId == sp.PayrollEmployeeDetails.EmployeeCardId && v.ListIndex == 2)?.Value ?? "";
                // Takes the first payment event for this card in the order GetLastPaymentEvents
                // returns them. When there is none, the last-pay and next-due fields keep their
                // earlier values.
                var last_record = last_payment.FirstOrDefault(p => p.CardId == sp.PayrollEmployeeDetails.EmployeeCardId);

                if (last_record != null)
                {
                    sp.PayrollEmployeeDetails.LastPayAmount = last_record.CachedAmount;
                    sp.PayrollEmployeeDetails.LastPayDate = last_record.DateOccurred;
                    sp.PayrollEmployeeDetails.DateNextDue = RepositoryHelper.GetNextPayDate(sp.PayrollEmployeeDetails.PayFrequency, last_record.DateOccurred);
                }

                return sp;
            }).OrderBy(d => d.PayrollEmployeeDetails.EmployeeLastName).
                ThenBy(d => d.PayrollEmployeeDetails.EmployeeFirstName).
                ThenBy(d => d.PayrollEmployeeDetails.EmployeeCardId).
                Skip(startingRowIndex).ToList();

            return RepositoryHelper.SetCustomColumns(orderedList, allColumns, columnSortOrder, "", "");
        }
    }
}
