/*
 * Builds dashboard summaries from sales, purchase, general ledger, income statement, receivables,
 * payables and payroll data. Most public methods create a sibling report repository on the
 * inherited DbContext, filter its rows to a date window, then group them by calendar month or by
 * account. The monthly sales history goes through GetMonthRange, so months with no transactions
 * still produce a row at the month's first day. Many results are deferred LINQ queries, so filters
 * that read DateTime.Today inside lambdas evaluate it when the caller enumerates. For cash flow,
 * each payroll line is projected forward by its pay frequency up to a cutoff date.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Financials;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Receivables;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Superannuation;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.API.Exceptions;
using VALNEVIK.Huxley.API.Actions;
using VALNEVIK.Huxley.Core;
using VALNEVIK.Huxley.API.Accounts;
using VALNEVIK.Huxley.API.Taxes;
using VALNEVIK.Huxley.Core.Mapping;
using Huxley.Utilities.Collections;
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// DbContext, Scope, PayrollService, DefaultCurrencySettings and helpers such as GetSaleOrders
    /// and GetScheduledTransactions are not declared in this class, so they come from
    /// BasePresentationRepository.
    /// </summary>
    public class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        #region Public Functions

        public IEnumerable<BusinessInsightsTopSellingItemsSummary> GetBusinessInsightsTopSellingItemsDummyData(int numberOfDataItems)
        {
            // Yields numberOfDataItems placeholders whose Description is index spaces, so each
            // description is a different string: index 0 is empty and index 3 is three spaces. A
            // count of zero gives an empty sequence, and a negative count throws from
            // Enumerable.Range.
            return Enumerable.Range(0, numberOfDataItems).Select(index => new BusinessInsightsTopSellingItemsSummary()
            {
                Description = new string(' ', index),
                Value = decimal.Zero
            });
        }

        /// <summary>
        /// Retrieves the Sales Activity History.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsSalesActivitiesSummary> GetBusinessInsightsSalesActivityHistory(DateTime fromDate)
        {
            // The second constructor argument is null here, whereas
            // GetBusinessInsightsSalesVsBudget passes nothing else and the budget repository gets
            // Scope.
            SalesReportRepository salesReport = new SalesReportRepository(DbContext, null);

            // The window starts at fromDate inclusive and ends one month after today, exclusive:
            // with today at 15 March the last included date is just before 15 April. The value is
            // GrandTotal minus FreightTaxAmount.
            var saleInvoices = salesReport.GetSaleOrders((short)ActionType.SaleInvoice, null)
                .Where(inv => inv.DateOccurred >= fromDate && inv.DateOccurred < DateTime.Today.AddMonths(1))
                .Select(s => new
                {
                    ValueSaleInvoice = s.GrandTotal - s.FreightTaxAmount,
                    SaleDateOccured = s.DateOccurred
                });

            // Credits use the same window and net amount as invoices, under ActionType.SaleCredit.
            var creditNodes = salesReport.GetSaleOrders((short)ActionType.SaleCredit, null)
                .Where(cnd => cnd.DateOccurred >= fromDate && cnd.DateOccurred < DateTime.Today.AddMonths(1))
                .Select(s => new
                {
                    ValueCreditNode = s.GrandTotal - s.FreightTaxAmount,
                    CreditNoteDateOccurred = s.DateOccurred
                });

            // Rows are grouped by the first day of their month, but the summary's DateOccured is
            // the date of the first row in the group, not the month start. Invoices on 10 and 20
            // May give one row dated 10 May holding both amounts. That matters later because rows
            // are matched on exact DateOccured.
            var invoices = from saleInvoice in saleInvoices
                           where saleInvoice.SaleDateOccured != null
                           group saleInvoice by new DateTime(saleInvoice.SaleDateOccured.Value.Year,
                               saleInvoice.SaleDateOccured.Value.Month, 01) into g1
                           select new BusinessInsightsSalesActivitiesSummary()
                           {
                               DateOccured = g1.Select(g => g.SaleDateOccured.GetValueOrDefault()).FirstOrDefault(),
                               Value = g1.Sum(g => g.ValueSaleInvoice)
                           };

            // Credits are grouped per month in the same way, so invoices and credits for one month
            // stay as separate rows until they are merged.
            var credits = from creditNode in creditNodes
                          group creditNode by new DateTime(creditNode.CreditNoteDateOccurred.Value.Year, creditNode.CreditNoteDateOccurred.Value.Month, 01) into g1
                          select new BusinessInsightsSalesActivitiesSummary()
                          {
                              DateOccured = g1.Select(g => g.CreditNoteDateOccurred.GetValueOrDefault()).FirstOrDefault(),
                              Value = g1.Sum(g => g.ValueCreditNode)
                          };

            // Merges the two monthly sets and pads the range from fromDate to next month so that
            // every month has a row.
            return GroupInvoiceAndCreditDataSet(invoices, credits, fromDate);
        }

        /// <summary>
        /// Retrieves the Sales vs Budget History.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsSalesVSBudgetSummary> GetBusinessInsightsSalesVsBudget(DateTime fromDate)
        {
            // The upper bound is midnight at the start of tomorrow, inclusive. This differs from
            // the one-month-ahead window used by the activity history.
            var saleInvoices = new SalesReportRepository(DbContext, null).GetSaleOrders((short)ActionType.SaleInvoice, null)
                    .Where(inv => inv.DateOccurred >= fromDate && inv.DateOccurred <= DateTime.Today.AddDays(1))
                    .Select(s => new { DateOccurred = s.DateOccurred, Amount = s.GrandTotal - s.FreightTaxAmount });

            // Budget rows are concatenated with the invoice rows below and summed with them, so
            // each month's Value combines sales and budget amounts.
            var budgets = new GeneralLedgerReportRepository(this.DbContext, this.Scope).GetBudgetData(fromDate.Day, fromDate.Year);

            // Groups by month only, with no padding, so a month with neither sales nor budget rows
            // is absent from the result.
            var data = from item in saleInvoices.Concat(budgets)
                       group item by new DateTime(item.DateOccurred.Value.Year, item.DateOccurred.Value.Month, 1) into monthlyGroup
                       select new BusinessInsightsSalesVSBudgetSummary()
                       {
                           DateOccured = monthlyGroup.Select(g => g.DateOccurred.GetValueOrDefault()).FirstOrDefault(),
                           Value = monthlyGroup.Sum(g => g.Amount)
                       };

            return data;
        }

        /// <summary>
        /// Fetching Top Spending Accounts between two dates.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsTopSpendingSummary> GetBusinessInsightsTopSpendingAccounts(DateTime fromDate, DateTime toDate)
        {
            var nets = new IncomeStatementRepository(DbContext, null).GetTopSpendingAccounts(fromDate, toDate);

            // Amounts are grouped by the pair of account id and description. Accounts whose net is
            // exactly zero are dropped, so entries of +50 and -50 on one account remove it.
            var spendingAccounts = from n in nets
                          group n.Amount by new { n.AccountRecordId, n.Description } into grouped
                          where grouped.Sum() != decimal.Zero
                          select new BusinessInsightsTopSpendingSummary
                          {
                              AccountRecordId = grouped.Key.AccountRecordId,
                              Description = grouped.Key.Description,
                              Value = grouped.Sum()
                          };

            // The cast lets AddOtherLogic work on the interface. It keeps the large accounts and
            // folds the small ones into a single Other row.
            return AddOtherLogic((IEnumerable<IBusinessInsightsTopSpendingSummary>)spendingAccounts);
        }

        /// <summary>
        /// Get expense account details.
        /// </summary>
        /// <param name="accountRecordId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        /// <exception cref="VALNEVIK.Huxley.API.Exceptions.HuxleyValidationException">
        /// </exception>
        public IncomeStatementSummary GetBusinessInsightsExpenseAccountDetails(int? accountRecordId, DateTime fromDate, DateTime toDate)
        {
            // When an id is given, the income statement is limited to a one-element account list.
            // Otherwise null is passed and GetIncomeStatement decides the scope.
            return accountRecordId.HasValue
                ? new IncomeStatementRepository(DbContext, null).GetIncomeStatement(fromDate, toDate, new List<int>() { accountRecordId.Value })
                : new IncomeStatementRepository(DbContext, null).GetIncomeStatement(fromDate, toDate, null);
        }

        /// <summary>
        /// Gets the list of sales activities of the last twelve months.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsSalesActivitiesSummary> GetSalesActivities(DateTime today, bool showOnlyOpenStatus, SalesActivitiesDisplayOptions displayOptions)
        {
            // The window starts at the date DateUtility.Last12Months gives for today, and ends one
            // month after today, exclusive.
            var fromDate = DateUtility.Last12Months(today);
            // The labels are read once, before the query, so every projected summary carries the
            // same strings.
            var quoteLabel = Resource.TextQuote;
            var orderLabel = Resource.TextOrder;

            // Orders and quotes are combined before sorting, so Take(10) keeps the ten newest
            // non-closed items across both types. showOnlyOpenStatus does not filter rows; it only
            // feeds DisplayIconAndBackgroundColourForOrder.
            var sortedSalesList = GetSaleOrders((short)ActionType.SaleOrder)
                .Concat(GetSaleOrders((short)ActionType.SaleQuote))
                .Where(item => item.DateOccurred >= fromDate && item.DateOccurred < today.AddMonths(1)
                    && item.OrderStatus != (int)SaleOrderStatus.Closed)
                .OrderByDescending(item => item.DateOccurred)
                .Take(10)
                .Select(item =>
                {
                    // IsItemEffectLogged is true only when ExceptionCount equals 0.
                    // ActionLookupName gets ": ReferenceNum" appended when a reference exists, so
                    // lookup name X with reference 12 gives "X: 12".
                    var sale = new BusinessInsightsSalesActivitiesSummary()
                    {
                        CustomerName = item.CardName,
                        Value = item.GrandTotal - item.FreightTaxAmount,
                        DateOccured = item.DateOccurred,
                        DateCreated = item.DateCreated,
                        IsItemEffectLogged = item.ExceptionCount == 0,
                        Id = item.ActionId,
                        RecordId = item.RecordId,
                        ReferenceNum = item.ReferenceNum,
                        OrderStatus = (SaleOrderStatus)item.OrderStatus,
                        DisplayIconAndBackgroundColourForOrder = showOnlyOpenStatus || displayOptions.SalesActivitiesShowStatus,
                        ShowQuotesActivities = displayOptions.SalesActivitiesShowQuote,
                        ShowOrderActivities = displayOptions.SalesActivitiesShowOrder,
                        ActionLookupName = string.IsNullOrEmpty(item.ReferenceNum) ? item.ActionLookupName : string.Format("{0}: {1}", item.ActionLookupName, item.ReferenceNum),
                        QuoteLabel = quoteLabel,
                        OrderLabel = orderLabel
                    };

                    return sale;
                });

            // A left join of months onto sales, keyed as Year * 100 + Month, so March 2024 becomes
            // 202403. A month with no sale yields an empty summary dated at the month start, and a
            // month with several sales yields one row per sale. Sales dated in the month after
            // today fall outside GetMonthRange(fromDate, today) and are dropped by the join.
            var salesList = GetMonthRange(fromDate, today).GroupJoin(sortedSalesList, m => m.Year * 100 + m.Month, sale => sale.DateOccured.Year * 100 + sale.DateOccured.Month,
                (m, s) => new { m, g1 = s }).SelectMany(a => a.g1.DefaultIfEmpty(),
                (a, sale) => sale ?? new BusinessInsightsSalesActivitiesSummary() { DateOccured = a.m });

            return salesList;
        }

        /// <summary>
        /// Gets the list of pending sales orders.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsPendingSalesSummary> GetPendingSales()
        {
            // Pending means back-ordered quantity above zero, status Open or InProgress, and
            // ExceptionCount zero or null. The ten oldest by DateOccurred are kept. DateStatus and
            // DateToStatus both take DateOccurred, and Amount and Value both take the net of
            // freight tax.
            var pendingSaleOrders = GetSaleOrders((short)ActionType.SaleOrder)
                        .Where(item => item.BackOrder > 0 && (item.OrderStatus == (int)SaleOrderStatus.Open || item.OrderStatus == (int)SaleOrderStatus.InProgress)
                                     && (item.ExceptionCount == 0 || item.ExceptionCount == null))
                        .OrderBy(item => item.DateOccurred)
                        .Take(10)
                        .Select(so => new BusinessInsightsPendingSalesSummary()
                        {
                            CustomerName = so.CardName,
                            Status = (SaleOrderStatus)so.OrderStatus,
                            DateModified = so.DateModified,
                            DateStatus = so.DateOccurred,
                            DateToStatus = so.DateOccurred,
                            Amount = so.GrandTotal - so.FreightTaxAmount,
                            Value = so.GrandTotal - so.FreightTaxAmount,
                            Id = so.ActionId,
                            RecordId = so.RecordId
                        });
            return pendingSaleOrders;
        }

        /// <summary>
        /// Gets the list of Sales to Collect.
        /// </summary>
        /// <returns></returns>
        public decimal GetDueSales()
        {
            // Sums the Amount of every sale-order transaction detail. No rows gives zero.
            decimal displayAmount = GetSaleTransactionDetails((short)ActionType.SaleOrder).Sum(s => s.Amount);
            return displayAmount;
        }

        /// <summary>
        /// Get the list of Payments to Make.
        /// </summary>
        /// <returns></returns>
        public decimal GetPaymentsToMake()
        {
            // Same total as GetDueSales, but over purchase-order transaction details from the
            // payments-made repository.
            decimal displayAmount = new PaymentsMadeReportRepository(DbContext, Scope).GetPaymentTransactionDetails((short)ActionType.PurchaseOrder).Sum(p => p.Amount);
            return displayAmount;
        }

        /// <summary>
        /// Get the list of scheduled orders
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IScheduleList> GetScheduledOrders()
        {
            // Collects the ActionIds of scheduled sale orders. The sequence is deferred and only
            // read through Contains in the next query.
            var orderSchedules = GetScheduledTransactions((short)ActionType.SaleOrder).Select(x => x.ActionId);

            //Assumes all for SaleOrder
            var scheduledTrans = DbContext.SaleOrderDetailsCollection.Where(soDetails => orderSchedules.Contains(soDetails.ActionId))
                .Select(x => new
                {
                    x.ActionId
                    , x.OrderSchedule.NextDueDate
                    , x.SaleOrder.RecordId
                    , x.SaleOrder.CardId
                    , x.SaleOrder.ReferenceNum,

                }).ToArray();

            // ToArray above runs the database query first. Each row then becomes a card-level
            // ScheduleList carrying sale-order action info and the order's reference number.
            var scheduledOrders = scheduledTrans.Select(x => new ScheduleList()
            {
                RecordId = x.RecordId,
                ActionId = x.ActionId,
                CardRecordId = x.CardId,
                ScheduledTransaction = ActionType.CustomerPayment,
                IsCard = true,
                ActionInfo = new ActionInfoSummary()
                {
                    LookUpText = Resource.TextSaleOrder,
                    ReferenceNumber = x.ReferenceNum,
                    ActionType = ActionType.SaleOrder,
                    ActionTypeId = (int)ActionType.SaleOrder
                }
            });
            return scheduledOrders;
        }

        /// <summary>
        /// Get the list of scheduled bills
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IScheduleList> GetScheduledBill()
        {
            // Collects the ActionIds of scheduled purchase orders for the Contains filter below.
            var orderSchedules = GetScheduledTransactions((short)ActionType.PurchaseOrder).Select(x => x.ActionId);

            // Reads purchase-order details linked to those schedules and materialises them with
            // ToArray before they are mapped.
            var scheduledTrans = DbContext.PurchaseOrderDetailsCollection.Where(purchaseOrderDetails => orderSchedules.Contains(purchaseOrderDetails.ActionId))
                .Select(x => new
                {
                    x.ActionId
                    , x.OrderSchedule.NextDueDate
                    , x.PurchaseOrder.RecordId
                    , x.PurchaseOrder.CardId
                    , x.PurchaseOrder.ReferenceNum,
                }).ToArray();

            // Maps each row to the same ScheduleList shape as GetScheduledOrders, with
            // Resource.TextOrder as the lookup text.
            var scheduledBills = scheduledTrans.Select(x => new ScheduleList()
            {
                RecordId = x.RecordId,
                ActionId = x.ActionId,
                CardRecordId = x.CardId,
                ScheduledTransaction = ActionType.CustomerPayment,
                IsCard = true,
                ActionInfo = new ActionInfoSummary()
                {
                    LookUpText = Resource.TextOrder,
                    ReferenceNumber = x.ReferenceNum,
                    ActionType = ActionType.SaleOrder,
                    ActionTypeId = (int)ActionType.SaleOrder
                }
            });
            return scheduledBills;
        }
        /// <summary>
        /// Get the list of cashflow worksheet
        /// </summary>
        /// <param name="cashflowWorksheet"></param>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GetCashFlowWorksheets(IEnumerable<BusinessInsightsCashFlowWorksheetSummary> cashflowWorksheet, DateTime fromDate)
        {
            // The cutoff is two months after today, exclusive, and also limits how far
            // GetEmpPayList projects each pay line.
            var toDate = DateTime.Today.AddMonths(2);
            // Each payroll line is expanded into its successive pay dates. Only dates in
            // [fromDate, toDate) are kept, and each one becomes a money-out row for the line's
            // LastPayAmount.
            var txnPayroll = PayrollDetails()
                             .SelectMany(pay => GetEmpPayList(pay, toDate))
                             .Where(pay => pay.DateNextDue >= fromDate && pay.DateNextDue < toDate)
                             .Select(pay => new BusinessInsightsCashFlowWorksheetSummary
                             {
                                 Description = "Paycheque",
                                 Date = pay.DateNextDue.Value,
                                 DueDate = pay.DateNextDue.Value,
                                 MoneyOut = pay.LastPayAmount
                             });

            // Payroll rows are appended after the caller's rows without sorting.
            return cashflowWorksheet.Concat(txnPayroll);

        }

        /// <summary>
        /// T chooses the data source, and the result lists only cards with a non-zero total due,
        /// ordered by name.
        /// </summary>
        public IEnumerable<T> GetAgedAnalysis<T>() where T : BusinessInsightsAgedAnalysisByCardSummary, new()
        {
            // Both repositories are built up front, even though only one of them is queried.
            AgedReceivablesReportRepository receivableRepo = new AgedReceivablesReportRepository(null, DbContext, null);
            AgedPayablesReportRepository payableRepo = new AgedPayablesReportRepository(null, DbContext, null);

            // Takes customer or supplier cards. ToArray runs before ConcatenateCardName, so the
            // name formatting happens in memory. Distinct then removes repeated id and name pairs,
            // and the list is ordered by name.
            var cards = (from c in DbContext.CardCollection
                         where c.IsCustomer || c.IsSupplier
                         select new { c.RecordId, c.Name }).ToArray().Select(s => new
                         {
                             CardRecordId = s.RecordId,
                             CardName = RepositoryHelper.ConcatenateCardName(s.Name)
                         }).Distinct().OrderBy(o => o.CardName).ToArray();

            // An exact type test: only BusinessInsightsAgedAnalysisByCustomerSummary reads due
            // invoices. Any other T, including a subclass of it, reads due bills.
            var cardsTransactions = typeof(T) == typeof(BusinessInsightsAgedAnalysisByCustomerSummary) ? receivableRepo.GetDueInvoices(null) : payableRepo.GetDueBills(null);
            return cards.Select(s =>
            {
                // Each card scans the whole transaction list for its own rows.
                var data = cardsTransactions.Where(t => t.CardRecordId == s.CardRecordId).ToList();
                // Period1 to Period4 fill the 0–30, 31–60, 61–90 and over-90 buckets. A card whose
                // buckets are non-zero but whose BalanceDue sum is zero is still filtered out
                // below.
                var agedByCardSummary = new T()
                {
                    CardRecordId = s.CardRecordId,
                    CardName = s.CardName,
                    Value0_30Null = data.Sum(t => t.Period1),
                    Value31_60Null = data.Sum(t => t.Period2),
                    Value61_90Null = data.Sum(t => t.Period3),
                    ValueOver90Null = data.Sum(t => t.Period4),
                    TotalDue = data.Sum(t => t.BalanceDue),
                };

                return agedByCardSummary;
            }).Where(w => w.TotalDue != decimal.Zero).OrderBy(w => w.CardName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the list of month range between the two dates.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        private IEnumerable<DateTime> GetMonthRange(DateTime fromDate, DateTime toDate)
        {
            // The loop runs over the whole-month difference, inclusive. From 15 Apr 2023 to 10 Mar
            // 2024 that is 1 * 12 + 3 - 4 = 11, so i runs from 0 to 11 and yields twelve months.
            // If toDate is in an earlier month than fromDate, nothing is yielded.
            for (int i = 0; i <= (toDate.Year - fromDate.Year) * 12 + toDate.Month - fromDate.Month; i++)
            {
                // Month starts are taken after AddMonths, so a fromDate of 31 January still yields
                // 1 February rather than a clamped day.
                yield return DateUtility.GetFirstDayOfThisMonth(fromDate.AddMonths(i));
            }
        }

        /// <summary>
        /// Gets the list of invoices and credits joined together
        /// </summary>
        /// <param name="invoices"></param>
        /// <param name="credits"></param>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        private IEnumerable<BusinessInsightsSalesActivitiesSummary> GetInvoiceAndCreditDataSet(IEnumerable<BusinessInsightsSalesActivitiesSummary> invoices, IEnumerable<BusinessInsightsSalesActivitiesSummary> credits, DateTime fromDate)
        {
            // This is 360 days back, not a calendar year: with today at 15 Mar 2024 it gives 21
            // Mar 2023.
            var convertDate = DateTime.Today.AddDays(-12 * 30);
            // Rows from the month after convertDate's month start are treated as recent. In that
            // example the cutoff is 1 Apr 2023.
            var invoicesAfter = invoices.Where(s => s.DateOccured >= DateUtility.GetFirstDayOfThisMonth(convertDate).AddMonths(1)).ToList();
            var creditsAfter = credits.Where(s => s.DateOccured >= DateUtility.GetFirstDayOfThisMonth(convertDate).AddMonths(1));

            // Recent invoice and credit rows are kept as they are, without padding.
            var commonSum = invoicesAfter.Concat(creditsAfter);
            // Older invoices are those whose DateOccured equals no recent row's date. Credits
            // never enter this older set.
            var difference = invoices.Where(invoice => !invoicesAfter.Union(creditsAfter).Any(i => i.DateOccured == invoice.DateOccured));
            // For each month from fromDate to convertDate, an older invoice is used only when its
            // DateOccured equals that month's first day exactly. Otherwise a zero-value
            // placeholder dated at the month start is used.
            var firstSetInMonthDueList = GetMonthRange(fromDate, convertDate).Select(f => ((difference.FirstOrDefault(g => g.DateOccured == f)) ?? new BusinessInsightsSalesActivitiesSummary() { DateOccured = f })); // All the months first set
            // Materialised and sorted by date so that the loop below and the grouping see a stable
            // order.
            var list = commonSum.Concat(firstSetInMonthDueList).OrderBy(s => s.DateOccured).ToList();

            foreach (BusinessInsightsSalesActivitiesSummary list1 in list)
            {
                // The condition depends on DateComparer's distinct set holding exactly two entries
                // on this row's calendar date.
                if (list.Distinct(new DateComparer()).Count(item => item.DateOccured.Date == list1.DateOccured.Date) == 2)
                {
                    // When it holds, the row's Value is overwritten with that of the first row
                    // sharing its exact DateOccured, or with
                    // BusinessInsightsSalesActivitiesSummary.Zero if there is none.
                    list1.Value = list.FirstOrDefault(s => s.DateOccured == list1.DateOccured) == null
                           ? BusinessInsightsSalesActivitiesSummary.Zero
                           : list.FirstOrDefault(s => s.DateOccured == list1.DateOccured).Value;
                }
            }

            // Groups on exact DateOccured and sums the values, so an invoice row and a credit row
            // on the same date become one total.
            var groupedList = list.GroupBy(l => l.DateOccured, (date, val) => new
            {
                d = date,
                values = val.Select(v => v.Value)
            })
                .Select(a =>
                    new BusinessInsightsSalesActivitiesSummary
                    {
                        DateOccured = a.d,
                        Value = a.values.Sum(),
                    }).ToList();
            return groupedList;

        }

        /// <summary>
        /// Group Invoice and Credit data set and assign zero if no transactions
        /// </summary>
        /// <param name="invoices"></param>
        /// <param name="credits"></param>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        private IEnumerable<BusinessInsightsSalesActivitiesSummary> GroupInvoiceAndCreditDataSet(IEnumerable<BusinessInsightsSalesActivitiesSummary> invoices, IEnumerable<BusinessInsightsSalesActivitiesSummary> credits, DateTime fromDate)
        {
            // Gets the merged invoice and credit rows, which are already summed per exact date.
            var list = GetInvoiceAndCreditDataSet(invoices, credits, fromDate);

            // For each month from fromDate through next month, the first row whose month start
            // matches is taken, otherwise a zero placeholder. Any later rows in the same month are
            // not added to it. Matched rows keep their own date rather than the month start.
            var result = from m in GetMonthRange(fromDate, DateTime.Today.AddMonths(1))
                         let sale = list.FirstOrDefault(s => DateUtility.GetFirstDayOfThisMonth(s.DateOccured) == m) ?? new BusinessInsightsSalesActivitiesSummary() { DateOccured = m }
                         orderby sale.DateOccured
                         //Concatnating here becuase we have to always display Dates
                         select new BusinessInsightsSalesActivitiesSummary()
                         {
                             // The values are copied into new instances, so callers cannot change
                             // rows in the intermediate list.
                             DateOccured = sale.DateOccured,
                             Value = sale.Value
                         };

            return result;
        }

        /// <summary>
        /// Keeps accounts whose absolute value is at least 15% of the total absolute spend and
        /// folds the rest into one Other row. With values 600, 300, 60 and 40, the total is 1000
        /// and the threshold 150, so the result is 600, 300 and Other = 100.
        /// </summary>
        private IEnumerable<BusinessInsightsTopSpendingSummary> AddOtherLogic(IEnumerable<IBusinessInsightsTopSpendingSummary> actSpends)
        {
            // Absolute values keep negative amounts from lowering the threshold base.
            var total = actSpends.Sum(x => Math.Abs(x.Value)); //Make sure abs
            var add = total * .15m;

            // Small accounts are summed with their signs, so -30 and 30 net to zero and add no
            // Other row.
            var smalls = actSpends.Where(x => Math.Abs(x.Value) < add).Sum(x => x.Value);
            var larges = actSpends.Where(x => Math.Abs(x.Value) >= add);
            // The large accounts keep their original order.
            List<IBusinessInsightsTopSpendingSummary> spends = larges.ToList();
            //Incase we have no smaller ones, so no other category
            if (smalls != decimal.Zero)
            {
                // AccountRecordId is null because the row stands for several accounts.
                var show = new BusinessInsightsTopSpendingSummary()
                {
                    AccountRecordId = null,
                    Description = Resource.TextOther,
                    Value = smalls
                };

                spends.Add(show);
            }

            // OfType keeps only concrete BusinessInsightsTopSpendingSummary items, which is what
            // this method returns.
            return spends.OfType<BusinessInsightsTopSpendingSummary>().ToList();
        }

        /// <summary>
        /// Gets the list of payroll details
        /// </summary>
        private IEnumerable<RptEmployeePayrollDetailsLine> PayrollDetails()
        {
            // Pay categories are limited to those posting to this payroll default account.
            var payrollDefaultAccount = RepositoryHelper.GetPayrollDefaultAccount(DbContext);

            // Scheduled payroll transactions are later matched to employee pay rows by ActionId.
            // Only rows with a schedule whose NextDueDate is within two months count as scheduled.
            var allScheduledPayroll = GetScheduledTransactions((short)ActionType.Payroll);

            // Uses the record ids of expense categories on the default account. Payrun lines need
            // at least one expense detail in these categories, and lines with PayFrequency Never
            // are skipped. Payrun lines whose PayrunDetailsRecordId also appears among the
            // scheduled lines are dropped, the scheduled lines are appended, and ToList
            // materialises the result.
            var standardPayCategories = PayrollService.GetPayrollCategories().Where(c => c.CategoryTypeId == (int)PayrollCategoryType.Expense && c.PayrollDefaultAccount.AccountId == payrollDefaultAccount.AccountId).Select(p => p.RecordId);

            //Payrun
            var payrollLines = from payrunDetails in PayrollService.GetAllEmployeePayrunDetails()
                               where payrunDetails.PaySlipExpenseDetails.Any(d => standardPayCategories.Contains(d.PayrollCategoryRecordId))
                               let pay = payrunDetails.EmployeePayrollDetails
                               where pay.PayFrequency != (int)EmployeePayFrequency.Never

                               //Standard Pay Related
                               select new RptEmployeePayrollDetailsLine(pay, null, null, DefaultCurrencySettings);

            //Scheduled
            var scheduledPayroll = from pay in DbContext.EmployeePayrollDetailsCollection
                                   let scheduledTransaction = allScheduledPayroll.FirstOrDefault(x => x.ActionId == pay.ActionId)
                                   let frequencyAndDates = scheduledTransaction != null ? scheduledTransaction.OrderSchedule : null
                                   where pay.PayFrequency != (int)EmployeePayFrequency.Never
                                       && standardPayCategories.Contains(pay.PayrollCategoryRecordId)
                                       && frequencyAndDates != null
                                       && frequencyAndDates.NextDueDate < DateTime.Today.AddMonths(2)

                                   select new RptEmployeePayrollDetailsLine(pay, null, null, DefaultCurrencySettings);

            //Combine
            return payrollLines.Where(s => !scheduledPayroll.Any(ss => ss.PayrunDetailsRecordId == s.PayrunDetailsRecordId))
                .Concat(scheduledPayroll).ToList();
        }

        /// <summary>
        /// Gets the employee pay.
        /// </summary>
        /// <param name="employeePay">The employee pay.</param>
        /// <param name="calculateToDate">To date.</param>
        /// <returns></returns>
        private static IEnumerable<IRptEmployeePayrollDetailsLine> GetEmpPayList(RptEmployeePayrollDetailsLine employeePay, DateTime calculateToDate)
        {
            // Yields the original line first, then projects forward. With a fortnightly line due 1
            // Mar and a cutoff of 20 Mar it yields the lines due 1 Mar, 15 Mar and 29 Mar. The
            // last one is past the cutoff, and the caller's date filter removes it. A null
            // DateNextDue makes the comparison false, so only the original is yielded.
            IRptEmployeePayrollDetailsLine paydetail = employeePay;
            yield return paydetail;
            while (paydetail.DateNextDue < calculateToDate)
            {
                // Each step clones, so items already yielded are not changed by the next advance.
                var a = ((RptEmployeePayrollDetailsLine)paydetail).Clone();
                a.LastPayDate = paydetail.DateNextDue;
                // The next due date is computed from the LastPayDate just set, which is the
                // previous due date, using the line's pay frequency.
                a.DateNextDue = RepositoryHelper.GetNextPayDate(paydetail.PayFrequency, a.LastPayDate.Value);
                paydetail = a;
                yield return a;
            }
        }

        #endregion
    }
}
