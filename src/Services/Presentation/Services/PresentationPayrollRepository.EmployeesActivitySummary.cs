/*
 * Builds a payroll activity summary per card for a date range. The query joins payment event lines
 * to their business events and then to the cards, and turns each line into a row that carries its
 * amount in one column chosen by the line's Type. Custom field and custom list caches are loaded
 * from the same context. The rows are then grouped per card in memory, and net pay and the custom
 * values are filled in. Everything runs inside one data context, which is disposed before the
 * sorted list is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities;
using System.Collections.Concurrent;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Both dates count as whole days, so the range runs from the start of fromDate up to, but
        /// not including, the start of the day after toDate.
        /// </summary>
        internal IEnumerable<IRptEmployeesActivitySummary> GetRFEmployeesActivitySummary(DateTime fromDate, DateTime toDate)
        {
            var reportRows = new List<IRptEmployeesActivitySummary>();

            // The query, both caches and the ToList materialisation all run inside this block, so
            // none of them touches the context after it is disposed.
            using (var dataContext = CreateEFFlatDataContext())
            {

                // Each payment line becomes one row with at most one money column set. Types 1 and
                // 6 go to Wages, 3, 7 and 8 to Deductions, 2 to Taxes, and 5 and 9 to Expenses.
                // Type 4 puts Hours, not Amount, into Entitlements. A null amount counts as 0, and
                // NetPay stays 0 here because it is only computed after grouping.
                var paymentsEnumerable = dataContext.GetTable<PFEmployeePaymentEventLine>()
                    .Join(
                        dataContext.GetTable<PFBusinessEvent>()
                        .Where(epe => epe.DateOccurred >= fromDate.StartOfDay() && epe.DateOccurred < toDate.StartOfNextDay()),
                        epel => epel.EmployeePaymentEventId, epe => epe.RecordID, (epel, epe) => new { epel, epe })
                        .Join(
                            dataContext.GetTable<PFCard>()
                            .Include(q => q.CardTagMapping)
                            .ThenInclude(q => q.Tag),
                            h => h.epe.CardId, c => c.RecordID, (h, c) => new RptEmployeesActivitySummary()
                            {
                                Id = h.epe.CardId ?? 0,
                                Identifier = GetIdentifierStringByPFCard(c),
                                EmployeeName = GetFormattedCardName(c, true),
                                Wages = h.epel.Type == 1 || h.epel.Type == 6 ? (h.epel.Amount ?? 0) : 0,
                                Deductions = h.epel.Type == 3 || h.epel.Type == 7 || h.epel.Type == 8 ? (h.epel.Amount ?? 0) : 0,
                                Taxes = h.epel.Type == 2 ? (h.epel.Amount ?? 0) : 0,
                                NetPay = 0,
                                Expenses = h.epel.Type == 5 || h.epel.Type == 9 ? (h.epel.Amount ?? 0) : 0,
                                Entitlements = h.epel.Type == 4 ? (h.epel.Hours ?? 0) : 0,
                                CardId = c.CardIdentifier
                            }
                     );
                // Both caches are loaded once, before the parallel step, so every group reads the
                // same in-memory data.
                var cardCustomListValueCache = GetCustomListValue(dataContext);
                var cardCustomFieldValueCache = GetCustomFieldValue(dataContext);

                // Rows are grouped by card Id and summed. Name, identifier and card id come from
                // the group's first row. NetPay is wages minus deductions minus taxes, so 1000,
                // 100 and 200 give 700. Each custom slot takes the first cache entry for the card
                // at index 0, 1 or 2, and is empty if there is none. AsParallel does not keep
                // order, so the OrderBy by name sets the final order.
                reportRows
                    .AddRange(
                       paymentsEnumerable.AsParallel()
                        .GroupBy(r => r.Id)
                        .Select(
                            e => new RptEmployeesActivitySummary
                            {
                                Id = e.First().Id,
                                Identifier = e.First().Identifier,
                                EmployeeName = e.First().EmployeeName,
                                Wages = e.Sum(g => g.Wages),
                                Deductions = e.Sum(g => g.Deductions),
                                Taxes = e.Sum(g => g.Taxes),
                                NetPay = e.Sum(g => g.Wages) - e.Sum(g => g.Deductions) - e.Sum(g => g.Taxes),
                                Expenses = e.Sum(g => g.Expenses),
                                Entitlements = e.Sum(g => g.Entitlements),
                                CardId = e.First().CardId,
                                CustomField1 = cardCustomFieldValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 0)) ? cardCustomFieldValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 0)).Value : string.Empty,
                                CustomField2 = cardCustomFieldValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 1)) ? cardCustomFieldValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 1)).Value : string.Empty,
                                CustomField3 = cardCustomFieldValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 2)) ? cardCustomFieldValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.FieldIndex == 2)).Value : string.Empty,
                                CustomList1 = cardCustomListValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 0)) ? cardCustomListValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 0)).Value : string.Empty,
                                CustomList2 = cardCustomListValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 1)) ? cardCustomListValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 1)).Value : string.Empty,
                                CustomList3 = cardCustomListValueCache.Any(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 2)) ? cardCustomListValueCache.First(c => (c.CardRecordId == e.First().Id) && (c.ListIndex == 2)).Value : string.Empty,
                            })
                        .OrderBy(l => l.EmployeeName)
                        .ToList()
                        );
            }
            // The list is already materialised, so it can be used after the context has been
            // disposed.
            return reportRows;
        }
    }
}
