/*
 * Builds cash flow worksheet rows for a date window from four sources: recurring schedules for one
 * account, unpaid sales, unpaid purchases and payroll. Each source is filtered to the window and
 * mapped into BusinessInsightsCashFlowWorksheetSummary. The sign of the source amount decides
 * whether it fills MoneyIn or MoneyOut. Sales and purchases are split on CachedAmount: rows with
 * CachedAmount of zero or more keep their own due date, and the rest are dated at fromDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.API;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// Expands each matching schedule into its occurrences before toDate, then keeps those
        /// falling in [fromDate, toDate). For example, if Reschedule moves a schedule with NextDue
        /// on Jan 15 forward a month, a window from Feb 1 to Apr 1 collects Jan 15, Feb 15 and Mar
        /// 15. Apr 15 ends the loop and Jan 15 is filtered out. A targetAccountId of 0 yields
        /// nothing, because AccountId 0 is excluded.
        /// </summary>
        private static IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GenerateRecurringData(
            IEnumerable<IScheduleList> schList,
            int targetAccountId,
            DateTime fromDate,
            DateTime toDate,
            bool isInMoney)
        {
            var clonedScheduledList = new List<IScheduleList>();

            foreach (var sch in schList.OfType<ScheduleList>()
                                     .Where(s => s.AccountId != 0 && s.AccountId == targetAccountId))
            {
                var worksheetSchedule = sch;
                // A null NextDue makes the lifted comparison false, so such a schedule adds no
                // rows. The Value reads below are reached only for non-null dates.
                while (!worksheetSchedule.IsExpired && worksheetSchedule.NextDue < toDate)
                {
                    // The current occurrence is stored before cloning, so the original schedule
                    // instance is itself the first entry.
                    clonedScheduledList.Add(worksheetSchedule);
                    // Rescheduling a clone advances the copy for the next pass and leaves the
                    // instance just added with its own date.
                    var cloned = (ScheduleList)worksheetSchedule.Clone();
                    cloned.Reschedule(cloned);
                    worksheetSchedule = cloned;
                }
            }

            // Only the schedule amount is used, placed on the side chosen by isInMoney, and the
            // other side stays null.
            return
                clonedScheduledList.Where(
                    rec =>
                        rec.NextDue.Value >= fromDate &&
                        rec.NextDue.Value < toDate).Select(
                            rec => new BusinessInsightsCashFlowWorksheetSummary
                            {
                                Description = rec.Name,
                                Date = rec.NextDue.Value,
                                DueDate = rec.NextDue.Value,
                                MoneyIn = isInMoney ? rec.TemplateAmount : (decimal?)null,
                                MoneyOut = !isInMoney ? rec.TemplateAmount : (decimal?)null

                            });
        }

        private IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GetSaleEventsSummary(DateTime fromDate,
            DateTime toDate)
        {
            // The list is materialized because it is enumerated twice, once for each row set
            // below.
            var sales = GetCustomersOwingByDateOccurred(false, fromDate).ToList();

            // Only an upper bound on DueDate applies here, so earlier unpaid sales still appear on
            // their own due dates. Zero balances are dropped, so exactly one of MoneyIn or
            // MoneyOut is set. A positive balance is money in, and a negative balance becomes
            // money out as its absolute value.
            var sevenDaysAgoItems =
                sales.Where(
                    s => s.DueDate < toDate && s.CachedAmount >= 0 && s.Balance != decimal.Zero)
                    .Select(sale => new BusinessInsightsCashFlowWorksheetSummary
                    {
                        Description = sale.InvoiceNumber + " - " + sale.CustomerName,
                        Date = sale.DueDate,
                        DueDate = sale.DueDate,
                        Amount = sale.Balance,
                        MoneyIn = sale.Balance > decimal.Zero ? Math.Abs(sale.Balance) : (decimal?)null,
                        MoneyOut = sale.Balance < decimal.Zero ? Math.Abs(sale.Balance) : (decimal?)null
                    });

            // No date filter applies to these rows. They are placed at fromDate so they count at
            // the start of the window.
            var overDueItems =
                sales.Where(s => s.CachedAmount < 0 && s.Balance != decimal.Zero)
                    .Select(sale => new BusinessInsightsCashFlowWorksheetSummary
                    {
                        Description = sale.InvoiceNumber + " - " + sale.CustomerName,
                        Date = fromDate,
                        DueDate = fromDate,
                        Amount = sale.Balance,
                        MoneyIn = sale.Balance > decimal.Zero ? Math.Abs(sale.Balance) : (decimal?)null,
                        MoneyOut = sale.Balance < decimal.Zero ? Math.Abs(sale.Balance) : (decimal?)null
                    });

            return sevenDaysAgoItems.Concat(overDueItems);
        }

        private IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GetPurchaseEventsSummary(DateTime fromDate,
            DateTime toDate)
        {
            // Purchases mirror sales with the signs reversed.
            var purchases = GetSuppliersOwedByDateOccurred(false, fromDate).ToList();

            // Amount is the negated balance, so a balance of 200 owed gives Amount -200 and
            // MoneyOut 200. A negative balance gives MoneyIn.
            var sevenDaysAgoItems =
                purchases.Where(
                    s => s.DueDate < toDate && s.CachedAmount >= 0 && s.Balance != decimal.Zero)
                    .Select(purchase => new BusinessInsightsCashFlowWorksheetSummary
                    {
                        Description = purchase.InvoiceNumber + " - " + purchase.SupplierName,
                        Date = purchase.DueDate,
                        DueDate = purchase.DueDate,
                        Amount = -purchase.Balance,
                        MoneyIn = purchase.Balance < decimal.Zero ? Math.Abs(purchase.Balance) : (decimal?)null,
                        MoneyOut = purchase.Balance > decimal.Zero ? Math.Abs(purchase.Balance) : (decimal?)null
                    });

            // As with sales, rows with a negative CachedAmount take fromDate as both Date and
            // DueDate.
            var overDueItems =
                purchases.Where(s => s.CachedAmount < 0 && s.Balance != decimal.Zero)
                    .Select(purchase => new BusinessInsightsCashFlowWorksheetSummary
                    {
                        Description = purchase.InvoiceNumber + " - " + purchase.SupplierName,
                        Date = fromDate,
                        DueDate = fromDate,
                        Amount = -purchase.Balance,
                        MoneyIn = purchase.Balance < decimal.Zero ? Math.Abs(purchase.Balance) : (decimal?)null,
                        MoneyOut = purchase.Balance > decimal.Zero ? Math.Abs(purchase.Balance) : (decimal?)null
                    });

            return sevenDaysAgoItems.Concat(overDueItems);
        }

        private IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GetPayrollSummary(
            IEnumerable<IRptStandardPayDetails> payroll,
            IDefaultAccountSetting payrollDefaultAccount,
            int targetAccountId, DateTime fromDate,
            DateTime toDate)
        {
            // Pay runs are filtered by PaymentDate to [fromDate, toDate) and flattened to one row
            // per line item with non-zero net pay. Every row is dated fromDate, whatever its
            // payment date. Positive net pay is MoneyOut, and negative net pay becomes MoneyIn as
            // its positive value.
            return
                payroll.Where(p => p.PaymentDate >= fromDate && p.PaymentDate < toDate)
                    .SelectMany(p => p.LineItems)
                    .Where(p => p.TotalNetPay != 0)
                    .Select(p => new BusinessInsightsCashFlowWorksheetSummary
                    {
                        Description = p.EmployeeName,
                        DueDate = fromDate,
                        Date = fromDate,
                        MoneyIn = p.TotalNetPay < 0 ? -p.TotalNetPay : (decimal?)null,
                        MoneyOut = p.TotalNetPay > 0 ? p.TotalNetPay : (decimal?)null
                    });
        }
    }
}
