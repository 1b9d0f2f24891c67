/*
 * Builds payroll report rows from grouped query results. The summary and detail projections turn
 * each group into one row: they copy identity fields from the group's first element, sum the money
 * and hours, and add up to three custom field and three custom list values looked up per card in
 * in-memory caches. A tag applier replaces a register row's employee identifier with that card's
 * tag descriptions joined together. A line filter flags entitlement lines that fall outside a date
 * range. These helper classes take their inputs through public fields, which must be set before
 * their methods run.
 */
#region
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using RptEmployeesActivitySummary = VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptEmployeesActivitySummary;
using RptEmployeesActivityDetail = VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptEmployeesActivityDetail;
#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns the cached value for the given card and field index, or an empty string when
        /// none matches. The cache is scanned twice, once by Any and once by First, and when there
        /// are duplicates the first match wins.
        /// </summary>
        private static string LookupCustomFieldValue(IEnumerable<CardCustomFieldValueCache> cache, int cardId, int fieldIndex)
        {
            return cache.Any(c => c.CardRecordId == cardId && c.FieldIndex == fieldIndex)
                ? cache.First(c => c.CardRecordId == cardId && c.FieldIndex == fieldIndex).Value
                : string.Empty;
        }

        /// <summary>
        /// Works the same way as the custom field lookup, but matches on list index instead of
        /// field index.
        /// </summary>
        private static string LookupCustomListValue(IEnumerable<CardCustomListValueCache> cache, int cardId, int listIndex)
        {
            return cache.Any(c => c.CardRecordId == cardId && c.ListIndex == listIndex)
                ? cache.First(c => c.CardRecordId == cardId && c.ListIndex == listIndex).Value
                : string.Empty;
        }

        private sealed partial class ActivitySummaryProjection
        {
            /// <summary>
            /// Both caches are read on every Summarise call, so they must be assigned first; a null
            /// cache makes the lookup's Any call throw.
            /// </summary>
            public IEnumerable<CardCustomListValueCache> cardCustomListValueCache;
            public IEnumerable<CardCustomFieldValueCache> cardCustomFieldValueCache;

            /// <summary>
            /// Identity fields come from the group's first row and amounts are summed. NetPay is
            /// the summed wages minus the summed deductions and taxes: for example, 1000 minus 150
            /// minus 200 gives 650. Custom values are looked up by first.Id, not by CardId.
            /// </summary>
            internal RptEmployeesActivitySummary Summarise(IGrouping<int, RptEmployeesActivitySummary> e)
            {
                var first = e.First();
                return new RptEmployeesActivitySummary
                {
                    Id = first.Id,
                    Identifier = first.Identifier,
                    EmployeeName = first.EmployeeName,
                    Wages = e.Sum(g => g.Wages),
                    Deductions = e.Sum(g => g.Deductions),
                    Taxes = e.Sum(g => g.Taxes),
                    NetPay = e.Sum(g => g.Wages) - e.Sum(g => g.Deductions) - e.Sum(g => g.Taxes),
                    Expenses = e.Sum(g => g.Expenses),
                    Entitlements = e.Sum(g => g.Entitlements),
                    CardId = first.CardId,
                    CustomField1 = LookupCustomFieldValue(cardCustomFieldValueCache, first.Id, 0),
                    CustomField2 = LookupCustomFieldValue(cardCustomFieldValueCache, first.Id, 1),
                    CustomField3 = LookupCustomFieldValue(cardCustomFieldValueCache, first.Id, 2),
                    CustomList1 = LookupCustomListValue(cardCustomListValueCache, first.Id, 0),
                    CustomList2 = LookupCustomListValue(cardCustomListValueCache, first.Id, 1),
                    CustomList3 = LookupCustomListValue(cardCustomListValueCache, first.Id, 2)
                };
            }
        }

        private sealed class ActivityDetailProjection
        {
            public IEnumerable<CardCustomListValueCache> cardCustomListValueCache;
            public IEnumerable<CardCustomFieldValueCache> cardCustomFieldValueCache;

            /// <summary>
            /// Lines that share an employee, category type and category key become one row with
            /// summed Amount and Hours. The constructor arguments are positional, so the three list
            /// values must stay before the three field values.
            /// </summary>
            internal RptEmployeesActivityDetail Summarise(IGrouping<EmployeeCategoryKey<int, int, int>, RptEmployeesActivityDetail> lines)
            {
                var first = lines.First();
                return new RptEmployeesActivityDetail(
                    first.EmployeeId,
                    first.PayrollCategoryTypeId,
                    first.PayrollCategoryId,
                    first.EmployeeName,
                    first.CardIdentifier,
                    first.PayrollCategoryTypeDescription,
                    first.PayrollCategoryDescription,
                    LookupCustomListValue(cardCustomListValueCache, first.EmployeeId, 0),
                    LookupCustomListValue(cardCustomListValueCache, first.EmployeeId, 1),
                    LookupCustomListValue(cardCustomListValueCache, first.EmployeeId, 2),
                    LookupCustomFieldValue(cardCustomFieldValueCache, first.EmployeeId, 0),
                    LookupCustomFieldValue(cardCustomFieldValueCache, first.EmployeeId, 1),
                    LookupCustomFieldValue(cardCustomFieldValueCache, first.EmployeeId, 2),
                    first.Identifier,
                    lines.Sum(l => l.Amount),
                    lines.Sum(l => l.Hours));
            }
        }

        private sealed class RegisterTagApplier
        {
            /// <summary>
            /// Tags are matched to register rows by comparing CardId with the row's Id.
            /// </summary>
            public List<CardTag<int, string>> cardtags;

            /// <summary>
            /// Joins the card's tag descriptions with no separator, so "A" and "B" give "AB". With
            /// no tags, DefaultIfEmpty yields a single null and the Identifier becomes null. The
            /// cast throws if Employee is not an RptCardSummary.
            /// </summary>
            internal void ApplyTags(IRptRegisterDetail s)
            {
                ((RptCardSummary)s.Employee).Identifier = cardtags
                    .Where(t => t.CardId == s.Id)
                    .Select(t => t.TagDesc)
                    .DefaultIfEmpty()
                    .Aggregate((a, b) => a + b);
            }
        }

        private sealed partial class PayrollLineFilter
        {
            /// <summary>
            /// Only the Date part of each bound is used in the comparison.
            /// </summary>
            public DateTime fromDate;
            public DateTime toDate;
            public bool populatePriod1;
            public bool populatePriod2;
            public bool populatePriod3;
            public bool populatePriod4;

            /// <summary>
            /// Returns true when the line's date falls outside the range and the line is either
            /// category type 4 or carries an EntitlementId. For example, with a range from 1 March
            /// to 31 March, a line dated 5 April that has an EntitlementId returns true.
            /// DateOccurred keeps its time of day, so a line at 14:00 on the toDate day counts as
            /// after toDate.Date.
            /// </summary>
            internal bool IsEntitlementOutsidePeriod(PayrollLine<int, int, PFCard, PFPayrollCategory, int, decimal?, decimal?, DateTime, int?, PFEmployeePayrollDetails> x)
            {
                return (x.DateOccurred < fromDate.Date || x.DateOccurred > toDate.Date)
                       && (x.PayrollCategory.Type == 4 || x.EntitlementId.HasValue);
            }
        }
    }
}
