/*
 * Integration tests for the business insights presentation service, run against a small company
 * file seeded in a database. The constructor writes cards, sales, purchases, journals, budgets,
 * schedules and payroll through Dapper and Npgsql. Each test then reads one insight from the
 * service and checks it against totals that can be worked out by hand from those rows, all
 * measured against 15 March 2025 or a financial year starting 1 July 2024. A second class uses its
 * own fixture with nothing seeded, to check that every insight copes with an empty file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Npgsql;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// Shares one fixture across all its tests, so the rows the constructor seeds are seen by every
    /// test and must not be written twice.
    /// </summary>
    public class BusinessInsightsTests : IClassFixture<CompanyFileFixture>
    {
        /// <summary>
        /// Reference date for ageing and cash flow: 15 March 2025, so March is the current month in
        /// the expected values.
        /// </summary>
        private static readonly DateTime AsOf = new DateTime(2025, 3, 15);
        /// <summary>
        /// Start of the financial year passed to the yearly insights; index 8 of a monthly series
        /// counted from here is March 2025.
        /// </summary>
        private static readonly DateTime FinancialYear = new DateTime(2024, 7, 1);
        private readonly CompanyFileFixture _fixture;

        /// <summary>
        /// xUnit builds a new instance for each test, so the seeding below runs only when the
        /// fixture's database is still empty.
        /// </summary>
        public BusinessInsightsTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            using (var connection = new NpgsqlConnection(fixture.ConnectionString))
            {
                // The preferences row is the first row the constructor inserts, so a non-zero
                // count means an earlier instance has already seeded the file.
                if (connection.ExecuteScalar<long>("SELECT count(*) FROM \"CompanyPreferences\"") != 0)
                {
                    return;
                }
            }

            // Ageing periods of 30, 60 and 90 days, matching the explicit values passed in the
            // tests that give them.
            Insert("CompanyPreferences", new { RecordID = 1, UseDailyAging = true, DaysInFirstAgePeriod = 30, DaysInSecondAgePeriod = 60, DaysInThirdAgePeriod = 90 });
            // Accounts 1 and 2 later show up as a bank account and a credit card with balances
            // 5000 and 1200; their difference, 3800, opens the cash estimate.
            Account(1, "1-1100", "Cheque Account", 1, 1, 5000m);
            Account(2, "2-1100", "Credit Card", 2, 6, 1200m);
            Account(3, "4-1000", "Sales", 4, 11, 0m);
            Account(4, "6-1000", "Rent", 6, 15, 0m);
            Account(5, "6-2000", "Stationery", 6, 15, 0m);
            // Cards 10 and 11 hold the customers; card 11 is an individual, so the assertions
            // expect its name as "Smith, Jo" from Name and Name2.
            Card(10, 15, "Acme Ltd");
            Insert("Card", new { RecordID = 11, CardType = (short)15, CardIdentifier = "C11", Name = "Smith", Name2 = "Jo", IsIndividual = true, IsVisible = true });
            Card(20, 16, "Paper Co");
            Card(21, 16, "Office Rent Ltd");
            // Term 1 puts the balance due 30 days after the sale date, e.g. 10 Jan + 30 = 9 Feb; a
            // sale without terms is due on its own date.
            Insert("Term", new { RecordID = 1, PaymentType = (short)2, NumberOfDaysForBalanceDue = 30 });

            // Sales (due 9 Feb, 31 Mar, and 20 Feb without terms) and purchases (due 3 Mar and 4 Apr).
            Event(100, 6, 10, "2025-01-10", 1000m, 100m, 0m, 1);
            // Balance is amount plus tax less applied: 500 + 50 − 100 = 450. Sale 100 gives 1100
            // and sale 102 gives 220, for a total owing of 1770.
            Event(101, 6, 11, "2025-03-01", 500m, 50m, 100m, 1);
            Event(102, 6, 10, "2025-02-20", 200m, 20m, 0m, null);
            Event(200, 7, 20, "2025-02-01", 300m, 30m, 0m, 1);
            Event(201, 7, 21, "2025-03-05", 800m, 80m, 0m, 1);
            // Unallocated transaction on account 1 in March; it is the one counted by the
            // unallocated-count assertion.
            Insert("BusinessEvent", new { RecordID = 300, Type = 13, CardId = 20, AccountId = 1, DateOccurred = D("2025-03-02"), CachedAmount = 120m, AllocatedAmount = 0m });
            // Its allocated amount equals its amount, so it is not counted as unallocated.
            Insert("BusinessEvent", new { RecordID = 301, Type = 13, CardId = 21, AccountId = 1, DateOccurred = D("2025-03-03"), CachedAmount = 80m, AllocatedAmount = 80m });

            // Items sold on sales 100 and 101, with what they cost.
            Insert("Item", new { RecordID = 1, ItemNumber = "W100", ItemName = "Widget" });
            Insert("Item", new { RecordID = 2, ItemNumber = "G200", ItemName = "Gadget" });
            // Item lines give W100 sales of 700 + 500 = 1200 and G200 sales of 300, the values the
            // top-selling assertion expects.
            Insert("BusinessEventLine", new { RecordID = 1001, Type = 19, ParentBusinessEventId = 100, ItemId = 1, Amount = 700m, UnitCount = 7m, LineNumber = 1 });
            Insert("BusinessEventLine", new { RecordID = 1002, Type = 19, ParentBusinessEventId = 100, ItemId = 2, Amount = 300m, UnitCount = 3m, LineNumber = 2 });
            Insert("BusinessEventLine", new { RecordID = 1011, Type = 19, ParentBusinessEventId = 101, ItemId = 1, Amount = 500m, UnitCount = 5m, LineNumber = 1 });
            // Negative quantities with unit costs give W100 a cost of 12 × 40 = 480 and G200 a
            // cost of 3 × 60 = 180, which set the profit margins of 60% and 40%.
            Insert("InventoryTransaction", new { RecordID = 1, BusinessEventId = 100, ItemId = 1, Quantity = -7d, UnitAmount = 40m, TransactionDate = D("2025-01-10") });
            Insert("InventoryTransaction", new { RecordID = 2, BusinessEventId = 100, ItemId = 2, Quantity = -3d, UnitAmount = 60m, TransactionDate = D("2025-01-10") });
            Insert("InventoryTransaction", new { RecordID = 3, BusinessEventId = 101, ItemId = 1, Quantity = -5d, UnitAmount = 40m, TransactionDate = D("2025-03-01") });

            // Journals: sales in January and March, stationery in February and rent in March.
            Journal(1, "2025-01-10", 3, 1000m, true);
            Journal(2, "2025-03-01", 3, 500m, true);
            Journal(3, "2025-02-01", 5, 300m, false);
            Journal(4, "2025-03-05", 4, 800m, false);
            // March budgets: 1500 for Sales, compared against March actual sales of 500 in the
            // budget test.
            Insert("AccountBudget", new { RecordID = 1, AccountId = 3, Year = 2025, Month = 3, Amount = 1500m });
            Insert("AccountBudget", new { RecordID = 2, AccountId = 4, Year = 2025, Month = 3, Amount = 800m });

            // Pending order worth 400 + 40 tax = 440 and quote worth 150 + 15 = 165, as the
            // pending-sales assertion expects.
            Insert("SaleOrder", new { RecordID = 1, CardId = 10, DateOccurred = D("2025-03-02"), Description = "SO1", CachedAmount = 400m, CachedTaxAmount = 40m, Status = 0 });
            Insert("SaleQuote", new { RecordID = 1, CardId = 11, DateOccurred = D("2025-03-03"), Description = "SQ1", CachedAmount = 150m, CachedTaxAmount = 15m, Status = 0 });

            // Monthly recurring rent payment and receipt on the cheque account, and a monthly invoice.
            Recurring(1, 13, 4, 800m, "Monthly rent", "2025-03-25");
            // The receipt of 250 and the invoice of 600 together give the 850 of recurring income
            // per month in the cash estimate.
            Recurring(2, 15, 5, 250m, "Monthly receipt", "2025-03-20");
            Recurring(3, 9, 6, 600m, "Monthly invoice", "2025-03-28");

            // An employee paid 2000 a month, last paid on 28 February.
            Insert("Card", new { RecordID = 30, CardType = (short)17, CardIdentifier = "E30", Name = "Brown", Name2 = "Ann", IsIndividual = true, IsVisible = true });
            Insert("PayrollCategory", new { RecordID = 1, Type = 2, Description = "Base Salary" });
            // The employee's line amount of 2000 appears as the payroll outflow in each estimated
            // month and in the worksheet.
            Insert("EmployeePayrollDetails", new { RecordID = 1, EmployeeId = 30, PayFrequency = 4, WeeklyPayPeriodHours = 38m });
            Insert("EmployeePayrollDetailsLine", new { RecordID = 1, Type = 1, EmployeePayrollDetailsId = 1, Amount = 2000m, PayrollCategoryId = 1 });
            // Last pay event, dated 28 February, for the employee card.
            Insert("BusinessEvent", new { RecordID = 400, Type = 17, CardId = 30, DateOccurred = D("2025-02-28"), CachedAmount = 2000m });

            // The worksheet lists sales, purchases and payroll for the accounts these defaults name.
            Insert("CompanyDefaultAccount", new { RecordID = 1, AccountIndex = (int)DefaultAccountSettingType.CurrencyExchangeGainLoss, AccountRecordId = 1 });
            Insert("CompanyDefaultAccount", new { RecordID = 2, AccountIndex = (int)DefaultAccountSettingType.CombinedSalesCombinedReceipts, AccountRecordId = 1 });
            Insert("CompanyDefaultAccount", new { RecordID = 3, AccountIndex = (int)DefaultAccountSettingType.CurrencyExchangeGainLossForeign, AccountRecordId = 1 });
        }

        /// <summary>
        /// Asks the application for the service each time the property is read, against the
        /// fixture's company file.
        /// </summary>
        private IPresentationBusinessInsightsService Service =>
            _fixture.CompanyFile.Application.CreateService<IPresentationBusinessInsightsService>(_fixture.CompanyFile);

        [Fact]
        public void CustomersOwingAndSuppliersOwedListTheOpenSalesAndPurchases()
        {
            // As of 1 April every sale is already due, including 00101, which falls due on 31
            // March.
            var owing = Service.GetCustomersOwing(D("2025-04-01")).Select(s => (s.InvoiceNumber, s.CustomerName, s.Balance, s.DueDate)).OrderBy(s => s.InvoiceNumber).ToList();
            Assert.Equal(new[] { ("00100", "Acme Ltd", 1100m, D("2025-02-09")), ("00101", "Smith, Jo", 450m, D("2025-03-31")), ("00102", "Acme Ltd", 220m, D("2025-02-20")) }, owing);
            // 1100 + 450 + 220 = 1770.
            Assert.Equal(1770m, Service.GetCustomerOwedAmountTotal());

            // Only Paper Co is listed, because Office Rent Ltd's bill (5 Mar + 30 days = 4 Apr) is
            // not yet due on 1 April.
            var owed = Service.GetSuppliersOwed(D("2025-04-01")).Select(s => (s.SupplierName, s.Balance, s.DueDate)).ToList();
            Assert.Equal(new[] { ("Paper Co", 330m, D("2025-03-03")) }, owed);
            // The total still includes the bill not yet due: 330 + 880 = 1210.
            Assert.Equal(1210m, Service.GetSuppliersOwedAmountTotal());
        }

        [Fact]
        public void AgedReceivablesAndPayablesPutEachBalanceInItsPeriod()
        {
            // By due date at 15 March: 00101 (due 31 Mar) is current, 00102 (due 20 Feb) is 23
            // days overdue, and 00100 (due 9 Feb) is 34 days overdue.
            Assert.Equal(new[] { ("Current", 450m), ("1-30", 220m), ("31-60", 1100m), ("Over 60", 0m) },
                Bands(Service.GetAgedReceivables(ReceivablesAgingMethod.DueDate, true, 30, 60, 90, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, AsOf)));
            // Null period lengths still yield 30-day bands here; 880 is due 4 April and 330 has
            // been due since 3 March.
            Assert.Equal(new[] { ("Current", 880m), ("1-30", 330m), ("31-60", 0m), ("Over 60", 0m) },
                Bands(Service.GetAgedPayables(PayablesAgingMethod.DueDate, true, null, null, null, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, AsOf)));

            // Acme Ltd totals 1100 + 220 = 1320; sale 00100 is placed in 61–90 and sale 00102 in
            // 31–60, while Smith's 450 sits in 0–30.
            var byCustomer = Service.GetAgedReceivablesByCustomer(ReceivablesAgingMethod.InvoiceBased, AsOf).Select(c => (c.CardName, c.TotalDue, c.Value0_30Null, c.Value31_60Null, c.Value61_90Null)).ToList();
            Assert.Equal(new[] { ("Acme Ltd", 1320m, (decimal?)null, (decimal?)220m, (decimal?)1100m), ("Smith, Jo", 450m, 450m, null, null) }, byCustomer);
            var bySupplier = Service.GetAgedPayablesBySupplier(PayablesAgingMethod.InvoiceBased, AsOf).Select(c => (c.CardName, c.TotalDue)).ToList();
            Assert.Equal(new[] { ("Office Rent Ltd", 880m), ("Paper Co", 330m) }, bySupplier);
        }

        [Fact]
        public void CashFlowShowsThePositionTheEstimateAndTheWorksheet()
        {
            // Only the accounts with a bank or credit card subtype are listed, with their current
            // balances.
            Assert.Equal(new[] { ("Cheque Account", 5000m, SubAccountType.BankAccount), ("Credit Card", 1200m, SubAccountType.CreditCard) },
                Service.GetCashPosition().Select(a => (a.AccountDescription, a.Balance, a.SubType)).ToList());

            // Three months from 15 March: March, April and May, ordered by month id.
            var months = Service.GetCashPositionEstimateDetail(true, AsOf, AsOf.AddMonths(3)).OrderBy(m => m.MonthID).ToList();
            // March: 3800 + 1770 + 850 − 330 − 800 − 2000 = 3290. April adds the 880 bill and
            // falls to 460. May has no invoices or bills and ends at −1490.
            Assert.Equal(new[] { (3800m, 1770m, 850m, 330m, 800m, 2000m, 3290m), (3290m, 0m, 850m, 880m, 800m, 2000m, 460m), (460m, 0m, 850m, 0m, 800m, 2000m, -1490m) },
                months.Select(m => (m.OpeningCashPosition, m.OutstandingInvoicesDue, m.RecurringIncome, m.OutstandingBillsDue, m.RecurringExpenses, m.Payroll, m.ClosingCashPosition)).ToList());

            // The summary's net cash for each month equals that month's closing position in the
            // detail.
            var estimate = Service.GetCashPositionEstimate(true, AsOf, AsOf.AddMonths(3)).Single();
            Assert.Equal(new[] { 3290m, 460m, -1490m }, estimate.NetCash.Select(p => p.Value).ToArray());

            // Worksheet for account 1 over 30 days from 15 March; purchases are labelled "B" plus
            // the event id and sales by number and customer.
            var worksheet = Service.GetWorksheet(1, 30, AsOf).Select(r => (r.Description, r.MoneyIn, r.MoneyOut)).ToList();
            Assert.Contains(("Monthly rent", (decimal?)null, (decimal?)800m), worksheet);
            Assert.Contains(("Monthly receipt", (decimal?)250m, (decimal?)null), worksheet);
            Assert.Contains(("00101 - Smith, Jo", (decimal?)450m, (decimal?)null), worksheet);
            Assert.Contains(("B201 - Office Rent Ltd", (decimal?)null, (decimal?)880m), worksheet);
            Assert.Contains(("Brown, Ann", (decimal?)null, (decimal?)2000m), worksheet);
        }

        [Fact]
        public void SalesActivityCountsTheMonthsInvoicesOrdersAndQuotes()
        {
            // Four months ending in March, showing December through March; values exclude tax,
            // e.g. 1000 rather than 1100 for January.
            var activity = Service.GetSalesActivities(SalesActivitiesDisplayOptions.SalesValue, false, AsOf).Single();
            Assert.Equal(new[] { 0m, 1000m, 200m, 500m }, activity.Invoice.Select(m => m.Value).ToArray());
            Assert.Equal(new[] { 0m, 0m, 0m, 400m }, activity.Order.Select(m => m.Value).ToArray());
            Assert.Equal(new[] { 0m, 0m, 0m, 150m }, activity.Quote.Select(m => m.Value).ToArray());

            // Values include tax, and the labels passed in become the row descriptions.
            var pending = Service.GetPendingSales(PendingSalesDisplayOptions.OrdersAndQuotes, "Order", "Quote").Select(p => (p.Description, p.CustomerName, p.Value)).ToList();
            Assert.Equal(new[] { ("Order", "Acme Ltd", 440m), ("Quote", "Smith, Jo", 165m) }, pending);
        }

        [Fact]
        public void TheOtherInsightsSumWhatWasSoldBoughtAndSpent()
        {
            // Listed in ascending order of value; Acme Ltd is 1000 + 200 = 1200 before tax.
            Assert.Equal(new[] { ("Smith, Jo", 500m), ("Acme Ltd", 1200m) }, Service.GetTopCustomers(FinancialYear, 12).Take(2).Select(c => (c.Description, c.Value)).ToList());
            Assert.Equal(new[] { ("Paper Co", 300m), ("Office Rent Ltd", 800m) }, Service.GetTopSuppliers(FinancialYear, 12).Take(2).Select(c => (c.Description, c.Value)).ToList());
            Assert.Equal(new[] { ("W100", 1200m), ("G200", 300m) }, Service.GetTopSellingItems(FinancialYear, SellingItemsDisplayOptions.BestSellingByValue, false).Take(2).Select(i => (i.Description, i.Value)).ToList());
            // Margin is (sales − cost) / sales: W100 (1200 − 480) / 1200 = 60%, G200 (300 − 180) /
            // 300 = 40%.
            Assert.Equal(new[] { ("W100", 60m), ("G200", 40m) }, Service.GetItemProfitMargin(FinancialYear).Select(i => (i.Description, i.Value)).ToList());

            var graph = Service.GetCumulativeIncomeExpensesProfitGraph(FinancialYear).Single();
            // Cumulative to March: income 1000 + 500 = 1500, expenses 300 + 800 = 1100, profit
            // 400.
            Assert.Equal((1500m, 1100m, 400m), (graph.Income[8].Value, graph.Expenses[8].Value, graph.Profit[8].Value));

            var spending = Service.GetTopSpendingGraph(FinancialYear, false).Single();
            Assert.Equal(new[] { ("Rent", 800m), ("Stationery", 300m) }, spending.Actual.Select(a => (a.Description, a.Value)).ToList());

            // The last point is March: Sales budget 1500 against the March journal of 500.
            var budget = Service.GetSalesVSBudget(AsOf).Single();
            Assert.Equal((1500m, 500m), (budget.Budget.Last().Value, budget.Actual.Last().Value));

            // Income 500, expenses 800 (rent) and profit 500 − 800 = −300 for March.
            var month = Service.GetCurrentMonthProfitabilityGraph(AsOf).Single();
            Assert.Equal(new[] { 500m, 800m, -300m }, month.Actual.Select(v => v.Value).ToArray());
            Assert.Equal(new[] { "Cheque Account", "Credit Card" }, Service.GetBankAccountCreditCard().Select(a => a.AccountName).ToArray());
            // Sale 300 is the only March transaction on account 1 with nothing allocated, and
            // account 2 has none.
            Assert.Equal(new Dictionary<int, int> { [1] = 1, [2] = 0 }, Service.GetUnallocatedTransactionCounts(D("2025-03-01"), D("2025-03-31"), new[] { 1, 2 }));
        }

        [Fact]
        public void MonthlySalesCountTheWholeOfTheOldestMonth()
        {
            // From 15 December the twelve months begin with January, whose sale is dated the 10th.
            var months = Service.GetMonthlySales(D("2024-06-01"), D("2025-12-15")).Single().Invoice;
            // January's 1000 is counted even though the window starts on 15 December of a later
            // year's span; February 200 and March 500 follow.
            Assert.Equal(new[] { 1000m, 200m, 500m }, months.Take(3).Select(m => m.Value).ToArray());
        }

        /// <summary>
        /// CustomerPO ages by sale date as of 15 March: 00101 (14 days) and 00102 (23 days) give
        /// 0–30 = 670, and 00100 (64 days) falls in 61–90.
        /// </summary>
        [Theory]
        [InlineData(ReceivablesAgingMethod.CustomerPO, new[] { "0-30", "31-60", "61-90", "Over 90" }, new[] { 670, 0, 1100, 0 })]
        [InlineData(ReceivablesAgingMethod.DueDate, new[] { "Current", "1-30", "31-60", "Over 60" }, new[] { 450, 220, 1100, 0 })]
        [InlineData(ReceivablesAgingMethod.InvoiceBased, new[] { "Current", "1-30", "31-60", "Over 60" }, new[] { 450, 220, 1100, 0 })]
        public void TheReceivablesAgeingMethodChoosesSaleDateOrDueDate(ReceivablesAgingMethod method, string[] labels, int[] values)
        {
            var bands = Bands(Service.GetAgedReceivables(method, true, 30, 60, 90, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, AsOf));
            // Pairs each label with its value so the bands compare as (description, amount) tuples
            // in order.
            Assert.Equal(labels.Zip(values, (l, v) => (l, (decimal)v)), bands);
        }

        /// <summary>
        /// By purchase date, 5 March (10 days) is in 0–30 and 1 February (42 days) is in 31–60,
        /// matching the due-date bands here.
        /// </summary>
        [Theory]
        [InlineData(PayablesAgingMethod.GroupBySettlementPriority, new[] { "0-30", "31-60", "61-90", "Over 90" }, new[] { 880, 330, 0, 0 })]
        [InlineData(PayablesAgingMethod.DueDate, new[] { "Current", "1-30", "31-60", "Over 60" }, new[] { 880, 330, 0, 0 })]
        public void ThePayablesAgeingMethodChoosesPurchaseDateOrDueDate(PayablesAgingMethod method, string[] labels, int[] values)
        {
            var bands = Bands(Service.GetAgedPayables(method, true, 30, 60, 90, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, AsOf));
            Assert.Equal(labels.Zip(values, (l, v) => (l, (decimal)v)), bands);
        }

        [Fact]
        public void MonthlyAgeingNamesTheMonthsOrCountsThem()
        {
            // Monthly periods by sale month: March 450, February 220, January 1100, and nothing
            // older.
            var byName = Bands(Service.GetAgedReceivables(ReceivablesAgingMethod.CustomerPO, false, null, null, null, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, AsOf));
            // Month names use the current culture's format, so the expected names match whatever
            // culture the tests run under.
            Assert.Equal(new[] { (D("2025-03-01").ToString("MMM"), 450m), (D("2025-02-01").ToString("MMM"), 220m), (D("2025-01-01").ToString("MMM"), 1100m), ("Older", 0m) }, byName);
            // Purchases made in March count as Current and those in February as one month old.
            var byCount = Bands(Service.GetAgedPayables(PayablesAgingMethod.GroupBySettlementPriority, false, null, null, null, PreferencesIdentifyMonthlyAgeingPeriodsBy.NumberOfMonths, AsOf));
            Assert.Equal(new[] { ("Current", 880m), ("1 Month", 330m), ("2 Months", 0m), ("3+ Months", 0m) }, byCount);
        }

        [Fact]
        public void OnlyDueDateAgeingGivesTheOwedAndOverdueTotals()
        {
            // Overdue is everything past due at 15 March: 1100 + 220 = 1320. Other ageing methods
            // return no rows at all.
            Assert.Equal(new[] { ("Owe", 1770m), ("Overdue", 1320m) }, Bands(Service.GetAgedReceivables(ReceivablesAgingMethod.DueDate, "Owe", "Overdue", AsOf)));
            Assert.Empty(Service.GetAgedReceivables(ReceivablesAgingMethod.CustomerPO, "Owe", "Overdue", AsOf));
            // 1210 owed in total, of which the 330 due 3 March is overdue.
            Assert.Equal(new[] { ("I owe", 1210m), ("Overdue", 330m) }, Bands(Service.GetAgedPayables(PayablesAgingMethod.DueDate, "I owe", "Overdue", AsOf)));
            Assert.Empty(Service.GetAgedPayables(PayablesAgingMethod.InvoiceBased, "I owe", "Overdue", AsOf));
        }

        [Fact]
        public void AgeingByCardUsesTermsOnlyForInvoiceBasedAgeing()
        {
            // Sale 00102 (20 Feb, no terms) is 23 days old but already 23 days overdue.
            var byTerms = Service.GetAgedReceivablesByCustomer(ReceivablesAgingMethod.InvoiceBased, AsOf).First(c => c.CardName == "Acme Ltd");
            var byDate = Service.GetAgedReceivablesByCustomer(ReceivablesAgingMethod.DueDate, AsOf).First(c => c.CardName == "Acme Ltd");
            // Invoice-based ageing puts sale 00102 in 31–60, whereas due-date ageing puts it in
            // 0–30.
            Assert.Equal(((decimal?)null, (decimal?)220m), (byTerms.Value0_30Null, byTerms.Value31_60Null));
            Assert.Equal(((decimal?)220m, (decimal?)null), (byDate.Value0_30Null, byDate.Value31_60Null));
        }

        [Fact]
        public void TheCashFlowWorksheetSumsToTheBalanceLeft()
        {
            var rows = Service.GetWorksheet(1, 30, AsOf).ToList();
            // Rows must already be in date order; comparing against a sorted copy checks that.
            Assert.Equal(rows.OrderBy(r => r.Date).Select(r => r.Date), rows.Select(r => r.Date));
            Assert.Equal(5000m, rows.Single(r => r.Description == "Current Balance").CashAvailable);
            // Money in: receipt 250, overdue sales 1100 and 220, and 00101's 450.
            Assert.Equal(250m + 1100m + 450m + 220m, rows.Sum(r => r.MoneyIn ?? 0));
            Assert.Equal(800m + 330m + 880m + 2000m, rows.Sum(r => r.MoneyOut ?? 0));
            Assert.All(rows.Where(r => r.Amount != null), r => Assert.Equal(r.Amount, (r.MoneyIn ?? 0) - (r.MoneyOut ?? 0)));
            // Opening 5000 + 2020 in − 4010 out = 3010 left at the end of the 30 days.
            Assert.Equal(3010m, rows.Sum(r => (r.CashAvailable ?? 0) + (r.MoneyIn ?? 0) - (r.MoneyOut ?? 0)));

            // Each month's closing position opens the next one.
            var months = Service.GetCashPositionEstimateDetail(false, AsOf, AsOf.AddMonths(3)).OrderBy(m => m.MonthID).ToList();
            Assert.All(months, m => Assert.Equal(m.OpeningCashPosition + m.OutstandingInvoicesDue + m.RecurringIncome - m.OutstandingBillsDue - m.RecurringExpenses - m.Payroll, m.ClosingCashPosition));
            // Each closing position must equal the next month's opening one: March's close opens
            // April, and April's close opens May.
            Assert.Equal(months.Take(2).Select(m => m.ClosingCashPosition), months.Skip(1).Select(m => m.OpeningCashPosition));
        }

        [Fact]
        public void TheWorksheetOfAnAccountThatIsNoModulesDefaultHasOnlyItsBalance()
        {
            // Account 2 is named by no default, so only its balance row appears.
            Assert.Equal(new[] { "Current Balance" }, Service.GetWorksheet(2, 30, AsOf).Select(r => r.Description).ToArray());
        }

        /// <summary>
        /// Reduces graph rows to (description, value) tuples so whole sequences can be compared
        /// with Assert.Equal.
        /// </summary>
        private static List<(string, decimal)> Bands(IEnumerable<IBusinessInsightsGraphableSummary> bands) => bands.Select(b => (b.Description, b.Value)).ToList();

        /// <summary>
        /// Invariant culture keeps the ISO dates parsing the same on any machine.
        /// </summary>
        private static DateTime D(string date) => DateTime.Parse(date, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Writes one row through the shared helper against this fixture's database.
        /// </summary>
        private void Insert(string table, object values) => TestRows.Insert(_fixture, table, values);

        /// <summary>
        /// Writes an account and its balance row under the same id, so AccountId equals RecordID.
        /// </summary>
        private void Account(int id, string identifier, string name, short type, short subType, decimal balance)
        {
            Insert("Account", new { RecordID = id, AccountNumber = id, Identifier = identifier, AccountName = name, AcctType = type, SubAcctType = subType, IsVisible = true, ChartLevel = (short)2 });
            Insert("AccountBalance", new { RecordID = id, AccountId = id, CurrentBalance = balance });
        }

        private void Card(int id, short type, string name)
        {
            // Sets CompanyName rather than Name and Name2, so the card shows under its company
            // name.
            Insert("Card", new { RecordID = id, CardType = type, CardIdentifier = "C" + id, CompanyName = name, IsVisible = true });
        }

        private void Event(int id, int type, int cardId, string date, decimal amount, decimal tax, decimal applied, int? terms)
        {
            // Type 6 events get a five-digit number such as "00100", and other types get "B" plus
            // the id, which are the descriptions the assertions expect.
            Insert("BusinessEvent", new { RecordID = id, Type = type, CardId = cardId, DateOccurred = D(date), Description = type == 6 ? id.ToString("00000") : "B" + id, CachedAmount = amount, CachedTaxAmount = tax, AppliedAmount = applied, TermsId = terms });
        }

        private void Journal(int id, string date, int accountId, decimal amount, bool isCredit)
        {
            Insert("JournalTransaction", new { RecordID = id, DateOccurred = D(date), JournalType = 1 });
            // Each journal has two lines of equal amount: one on the given account and an opposite
            // one on account 1, so it balances. Line ids are id × 10 and id × 10 + 1.
            Insert("JournalLine", new { RecordID = id * 10, JournalTransactionRecordId = id, AccountRecordId = accountId, Amount = amount, AmountForeign = amount, IsCredit = isCredit });
            Insert("JournalLine", new { RecordID = id * 10 + 1, JournalTransactionRecordId = id, AccountRecordId = 1, Amount = amount, AmountForeign = amount, IsCredit = !isCredit });
        }

        // A monthly schedule (frequency 3) whose action makes a transaction from a template on the cheque account.
        private void Recurring(int id, short actionType, int templateType, decimal amount, string name, string due)
        {
            // Template, action, schedule and schedule link all share the given id, which is how
            // the rows point at one another.
            Insert("BusinessEventTemplate", new { RecordID = id, Type = templateType, Amount = amount, AccountId = 1, CardId = 10, DateCreated = D("2025-01-01") });
            Insert("Action", new { RecordID = id, Type = actionType, EventTemplateId = id });
            Insert("Schedule", new { RecordID = id, Type = 2, Name = name, NextDue = D(due), CreationDate = D("2025-01-01"), Frequency = (short)3, StartDate = D(due), Recurrence = 1 });
            Insert("ScheduleAction", new { RecordID = id, ScheduleId = id, ActionId = id });
        }
    }

    /// <summary>
    /// Uses a separate class fixture, so its company file gets none of the rows seeded above.
    /// </summary>
    public class BusinessInsightsEmptyCompanyFileTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public BusinessInsightsEmptyCompanyFileTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AnEmptyCompanyFileHasNothingOwedNoBalancesAndZeroGraphs()
        {
            // Created directly from the fixture, as the other class's Service property does.
            var service = _fixture.CompanyFile.Application.CreateService<IPresentationBusinessInsightsService>(_fixture.CompanyFile);
            var asOf = new DateTime(2025, 3, 15);

            Assert.Empty(service.GetCustomersOwing(asOf));
            Assert.Empty(service.GetSuppliersOwed(asOf));
            Assert.Equal(0m, service.GetCustomerOwedAmountTotal() + service.GetSuppliersOwedAmountTotal());
            Assert.Empty(service.GetCashPosition());
            // Bands are still returned for an empty file, each with a value of zero.
            Assert.All(service.GetAgedReceivables(ReceivablesAgingMethod.DueDate, true, 30, 60, 90, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, asOf), b => Assert.Equal(0m, b.Value));
            Assert.All(service.GetAgedPayables(PayablesAgingMethod.GroupBySettlementPriority, true, 30, 60, 90, PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName, asOf), b => Assert.Equal(0m, b.Value));
            Assert.All(service.GetCashPositionEstimateDetail(true, asOf, asOf.AddMonths(3)), m => Assert.Equal(0m, m.ClosingCashPosition));
            // Even with no accounts or data, the worksheet still has its balance row.
            Assert.Equal(new[] { "Current Balance" }, service.GetWorksheet(1, 30, asOf).Select(r => r.Description).ToArray());
            Assert.All(service.GetSalesActivities(SalesActivitiesDisplayOptions.QuantityOfItems, false, asOf).Single().Invoice, m => Assert.Equal(0m, m.Value));
            Assert.All(service.GetTopCustomers(new DateTime(2024, 7, 1), 12), c => Assert.Equal(0m, c.Value));
            Assert.Empty(service.GetPendingSales(PendingSalesDisplayOptions.OrdersAndQuotes, "Order", "Quote"));
        }
    }
}
