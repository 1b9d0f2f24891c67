/*
 * Integration tests that seed rows into a shared PostgreSQL company file and check the sales
 * register, statement and report services built over it. The class fixture supplies one database
 * for every test in the class. The constructor seeds company preferences once, and each test then
 * inserts its own customer card, invoices, orders or lines through the Card, Sale and Insert
 * helpers, using a block of record ids of its own. Results come back untyped, so tests read fields
 * through dynamic and compare tuples. Tests that switch the preferences to monthly ageing restore
 * daily ageing in a finally block, because later tests expect it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Host;
using Npgsql;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class PresentationSalesTests : IClassFixture<CompanyFileFixture>
    {
        /// <summary>
        /// Card type value written by Card for every customer these tests create.
        /// </summary>
        private const short Customer = 15;
        private readonly CompanyFileFixture _fixture;

        public PresentationSalesTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            // xUnit creates a new instance of this class for each test but shares the fixture, so
            // only the first test to run against a fresh database inserts these seed rows.
            if (Query<long>("SELECT count(*) FROM \"CompanyPreferences\"").Single() != 0)
            {
                return;
            }

            // Daily ageing with period boundaries of 30, 60 and 90 days; the ageing and statement
            // tests assume these values are in place.
            Insert("CompanyPreferences", new { RecordID = 1, UseDailyAging = true, DaysInFirstAgePeriod = 30, DaysInSecondAgePeriod = 60, DaysInThirdAgePeriod = 90 });
            Insert("CompanyInfo", new { RecordID = 1, CompanyName = "Harbour Goods" });
            Insert("AccountingProperties", new { RecordID = 1, CurrentFiscalYear = 2025, LastFiscalMonth = 6 });
        }

        /// <summary>
        /// Each access asks the application for a new service bound to the fixture's company file.
        /// </summary>
        private IPresentationSalesService SalesService =>
            _fixture.CompanyFile.Application.CreateService<IPresentationSalesService>(_fixture.CompanyFile);

        private IPresentationSalesReportsService ReportsService =>
            _fixture.CompanyFile.Application.CreateService<IPresentationSalesReportsService>(_fixture.CompanyFile);

        [Fact]
        public void TheRegisterListsTheInvoicesOrdersAndQuotesOfACustomer()
        {
            Card(100, "Register Customer");
            Sale(100, 100, "2025-03-10", 200, 20, applied: 50);
            Sale(101, 100, "2025-03-12", 100, 10, applied: 110, closed: "2025-03-20");
            Insert("SaleOrder", new { RecordID = 100, CardId = 100, DateOccurred = D("2025-03-14"), Description = "SO100", CachedAmount = 80m, CachedTaxAmount = 8m, AllocatedAmount = 30m, AllocatedAmountForeign = 0m });
            Insert("SaleQuote", new { RecordID = 100, CardId = 100, DateOccurred = D("2025-03-16"), Description = "SQ100", CachedAmount = 40m, CachedTaxAmount = 4m });

            // Amount is sale plus tax, and the balance is that less what was applied: 200 + 20 -
            // 50 gives 170, and 100 + 10 - 110 gives 0 for the closed invoice.
            var invoices = SalesService.GetSaleInvoiceSummary(100, null, null, InvoiceStatus.All).Cast<dynamic>()
                .Select(s => ((int)s.Id, (decimal)s.Amount, (decimal)s.BalanceDue)).ToList();
            Assert.Equal(new[] { (100, 220m, 170m), (101, 110m, 0m) }, invoices);

            // The order's balance is 80 + 8 less the 30 allocated, which is 58; the quote is
            // expected to show a balance of 0 although its amount is 44.
            var ordersAndQuotes = SalesService.GetSaleOrderAndQuoteSummary(100, null, null).Cast<dynamic>()
                .Select(s => ((SaleRegisterType)s.SaleType, (decimal)s.BalanceDue)).ToList();
            Assert.Equal(new[] { (SaleRegisterType.Order, 58m), (SaleRegisterType.Quote, 0m) }, ordersAndQuotes);

            // A range in April excludes both March invoices.
            Assert.Empty(SalesService.GetSaleInvoiceSummary(100, D("2025-04-01"), D("2025-04-30"), InvoiceStatus.All));
        }

        [Fact]
        public void TheSaleStatusFilterKeepsOpenClosedOrAllInvoices()
        {
            Card(200, "Status Customer");
            Sale(200, 200, "2025-02-01", 100, 0, applied: 0);
            Sale(201, 200, "2025-02-02", 100, 0, applied: 100, closed: "2025-02-10");

            // Invoice 200 has nothing applied and stays open; 201 is fully paid and has a closed
            // date.
            int[] Ids(InvoiceStatus status) => SalesService.GetSaleInvoiceSummary(200, null, null, status).Select(s => s.Id).ToArray();
            Assert.Equal(new[] { 200 }, Ids(InvoiceStatus.Open));
            Assert.Equal(new[] { 201 }, Ids(InvoiceStatus.Closed));
            Assert.Equal(new[] { 200, 201 }, Ids(InvoiceStatus.All));
        }

        [Fact]
        public void AgeingPutsEachReceivableInItsPeriod()
        {
            var asOf = D("2025-06-30");
            Card(300, "Ageing Customer");
            // Terms with zero days, shared by the four sales below so that due-date ageing can be
            // compared with sale-date ageing.
            Insert("Term", new { RecordID = 300, PaymentType = (short)2, NumberOfDaysForBalanceDue = 0 });
            Sale(300, 300, "2025-06-20", 10, 0, terms: 300);
            Sale(301, 300, "2025-05-31", 20, 0, terms: 300);
            Sale(302, 300, "2025-04-16", 40, 0, terms: 300);
            Sale(303, 300, "2025-03-01", 80, 0, terms: 300);

            decimal[] Periods(bool useInvoiceTerms)
            {
                // Only customer 300 is selected, so sales that other tests put in the shared
                // database don't enter these totals.
                var summary = ReportsService.GetAgeingSummary(asOf, useInvoiceTerms, false, false, new[] { 300 }).Cast<dynamic>().Single();
                return new decimal[] { summary.TotalAmountDue.Value, summary.Period1.Value, summary.Period2.Value, summary.Period3.Value, summary.Period4.Value };
            }

            // Daily ageing by the date of the sale: 10, 30, 75 and 121 days old; a sale on the
            // first period's boundary is in the first period.
            Assert.Equal(new[] { 150m, 30m, 0m, 40m, 80m }, Periods(false));
            // By due date (the terms give no days) the first period holds only what is not yet due.
            Assert.Equal(new[] { 150m, 0m, 30m, 0m, 120m }, Periods(true));

            // Monthly ageing: this month, last month, the month before, and older.
            _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = false");
            // The preference change is undone in finally because the fixture's database outlives
            // this test and other tests expect daily ageing.
            try
            {
                // As of June 30 the periods hold June's 10, May's 20, April's 40 and March's 80.
                Assert.Equal(new[] { 150m, 10m, 20m, 40m, 80m }, Periods(false));
            }
            finally
            {
                _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = true");
            }
        }

        [Theory]
        [InlineData(2, 30, "2025-03-10", "2025-04-09")]
        [InlineData(3, 0, "2025-03-20", "2025-03-31")]
        [InlineData(3, 5, "2025-03-20", "2025-04-05")]
        [InlineData(3, 31, "2025-04-10", "2025-04-30")]
        [InlineData(4, 10, "2025-03-20", "2025-04-10")]
        [InlineData(5, 31, "2025-01-15", "2025-02-28")]
        [InlineData(5, 15, "2025-01-15", "2025-02-15")]
        public void TheStatementDueDateFollowsTheTerms(short paymentType, int days, string invoiceDate, string dueDate)
        {
            // Gives each case its own card, terms and invoice id so the cases don't collide in the
            // shared database: type 2 with 30 days gives 400 + 200 + 30 = 630, and type 5 with 31
            // days gives 931.
            var id = 400 + paymentType * 100 + days;
            Card(id, "Terms Customer " + id);
            Insert("Term", new { RecordID = id, PaymentType = paymentType, NumberOfDaysForBalanceDue = days });
            Sale(id, id, invoiceDate, 100, 0, terms: id);

            var statement = SalesService.GetInvoiceStatement(Forms(id), D("2025-06-30"), true, false, true).Cast<dynamic>().Single();
            var line = ((IEnumerable<dynamic>)statement.FrmStmtsInvoiceLines).Single();
            // Type 3 with 31 days from April 10 expects April 30, and type 5 with 31 days from
            // January 15 expects February 28, so a day past a month's end lands on its last day;
            // type 4 with 10 days from March 20 expects April 10.
            Assert.Equal(D(dueDate), (DateTime)line.DueDate);
        }

        [Fact]
        public void TheStatementPeriodsSplitTheInvoicesByDueDate()
        {
            Card(500, "Statement Customer");
            Sale(500, 500, "2025-07-02", 1, 0);
            Sale(501, 500, "2025-06-30", 2, 0);
            Sale(502, 500, "2025-05-31", 4, 0);
            Sale(503, 500, "2025-05-30", 8, 0);
            Sale(504, 500, "2025-04-30", 16, 0);

            decimal[] Periods(bool useDefaultPeriods)
            {
                // As of June 30 with the default periods, July 2 and June 30 are current (1 + 2 =
                // 3). May 31, exactly 30 days back, opens the first period (4). May 30 falls in
                // the second (8), and April 30, 61 days back, falls in the third (16). IncTotal is
                // all five, 31.
                var s = SalesService.GetInvoiceStatement(Forms(500), D("2025-06-30"), false, false, useDefaultPeriods).Cast<dynamic>().Single();
                return new decimal[] { s.Current, s.Period1, s.Period2, s.Period3, s.IncTotal };
            }

            // The default 30 and 60 days: due on or after the statement date is current; a due
            // date on a period's start belongs to that period.
            Assert.Equal(new[] { 3m, 4m, 8m, 16m, 31m }, Periods(true));

            // Monthly periods from the preferences: June is current, May is the first period.
            _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = false");
            try
            {
                // July 2 and June 30 are current (3), May 31 and May 30 make the first period (4 +
                // 8 = 12), and April 30 makes the second (16).
                Assert.Equal(new[] { 3m, 12m, 16m, 0m, 31m }, Periods(false));
            }
            finally
            {
                _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = true");
            }
        }

        [Fact]
        public void TheInvoiceListShowsAnOrderPaidInTwoPaymentsOnce()
        {
            Card(1000, "Deposit Customer");
            Insert("SaleOrder", new { RecordID = 1000, CardId = 1000, DateOccurred = D("2025-03-14"), Description = "SO1000", CachedAmount = 80m, CachedTaxAmount = 8m, AllocatedAmount = 50m, AllocatedAmountForeign = 0m });
            // Two type 44 lines reference the same order, and their 20 and 30 add up to its
            // allocated 50; the list is expected to show the order only once.
            Insert("BusinessEventLine", new { RecordID = 10001, Type = 44, LineNumber = 1, SaleOrderId = 1000, Amount = 20m });
            Insert("BusinessEventLine", new { RecordID = 10002, Type = 44, LineNumber = 2, SaleOrderId = 1000, Amount = 30m });

            Assert.Single(ReportsService.GetSalesInvoiceList(), t => t.InvoiceNo == "SO1000");
        }

        [Fact]
        public void ASaleWithNoAllocatedAmountIsPaidByWhatWasApplied()
        {
            Card(1100, "Summary Customer");
            // Inserted directly rather than through Sale, so AllocatedAmount is left to the
            // table's default; the applied 110 equals 100 + 10, so the sale is expected as paid
            // with a zero balance.
            Insert("BusinessEvent", new { RecordID = 1100, Type = 6, CardId = 1100, DateOccurred = D("2019-02-01"), Description = "INV1100", CachedAmount = 100m, CachedTaxAmount = 10m, AppliedAmount = 110m });

            var sale = ReportsService.GetCustomerSaleSummary(D("2019-02-01"), D("2019-02-28"), SaleReportStatus.Invoice).Cast<dynamic>().Single();
            Assert.Equal((SaleReportStatus.Paid, 0m), ((SaleReportStatus)sale.Status, (decimal)sale.BalanceDue.Value));
        }

        [Fact]
        public void TheCustomerAnalysisLeavesOutTheSalesOfTheMonthBeforeAndAfterTheRange()
        {
            Card(1200, "Analysis Customer");
            // The September register row records 1000, the sum of all three sales; a range of 10
            // to 20 September is expected to count only the 700 sale, not the month's total.
            Insert("CardRegister", new { CardId = 1200, Year = 2024, Month = 9, Activity = 1000m, Adjustment = 0m });
            Sale(1200, 1200, "2024-09-05", 100, 0);
            Sale(1201, 1200, "2024-09-15", 700, 0);
            Sale(1202, 1200, "2024-09-25", 200, 0);

            var analysis = ReportsService.GetCustomerAnalyseSales(D("2024-09-10"), D("2024-09-20")).Cast<dynamic>().Single(r => r.Id == 1200);
            Assert.Equal(700m, (decimal)analysis.TotalSalesValue.ValueInLocalCurrency);
        }

        [Fact]
        public void AnImportedOrderShowsWhetherItIsOpenOrClosed()
        {
            Card(1300, "Import Customer");
            // Both orders share the description that GetInvoiceSummary is queried by. Status 0
            // with nothing allocated is expected as Open, and status 2 with 55 allocated (50 + 5)
            // as Closed.
            Insert("SaleOrder", new { RecordID = 1300, CardId = 1300, DateOccurred = D("2024-10-01"), Description = "IMP1300", CachedAmount = 80m, CachedTaxAmount = 8m, AllocatedAmount = 0m, Status = 0 });
            Insert("SaleOrder", new { RecordID = 1301, CardId = 1300, DateOccurred = D("2024-10-02"), Description = "IMP1300", CachedAmount = 50m, CachedTaxAmount = 5m, AllocatedAmount = 55m, Status = 2 });

            var orders = SalesService.GetInvoiceSummary("IMP1300").Cast<dynamic>().Select(s => ((int)s.Id, (SaleRegisterStatus)s.Status));
            Assert.Equal(new[] { (1300, SaleRegisterStatus.Open), (1301, SaleRegisterStatus.Closed) }, orders);
        }

        [Fact]
        public void ASubtotalLineSumsTheLinesAboveItSinceThePreviousSubtotal()
        {
            Card(1400, "Subtotal Customer");
            Insert("TaxCode", new { RecordID = 1400, Code = "GST", Rate = 10.0, TaxCodeType = (short)1 });
            Sale(1400, 1400, "2024-10-01", 90, 9);
            Sale(1401, 1400, "2024-10-02", 20, 2);
            // Service invoice 1400: two taxed lines, a subtotal, a taxed line, a subtotal; item
            // invoice 1401: a taxed line and a subtotal.
            foreach (var (line, parent, type, number, amount, tax) in new[] { (1400, 1400, 39, 1, 20m, 2m), (1401, 1400, 39, 2, 30m, 3m), (1402, 1400, 21, 3, 0m, 0m),
                (1403, 1400, 39, 4, 40m, 4m), (1404, 1400, 21, 5, 0m, 0m), (1405, 1401, 19, 1, 20m, 2m), (1406, 1401, 21, 2, 0m, 0m) })
            {
                // Only lines with tax get a tax transaction, which reuses the line's id; subtotal
                // rows (type 21) carry no tax, and their Amount is written as null.
                int? taxTransaction = tax == 0 ? null : line;
                if (taxTransaction != null)
                {
                    Insert("TaxTransaction", new { RecordID = line, Date = D("2024-10-01"), TaxCodeId = 1400, IsCollected = true });
                    Insert("TaxTransactionComponent", new { TaxTransactionId = line, TaxCodeId = 1400, Amount = tax, Rate = 10.0 });
                }

                Insert("BusinessEventLine", new { RecordID = line, Type = type, LineNumber = number, ParentBusinessEventId = parent, Amount = type == 21 ? (decimal?)null : amount, UnitCount = 1m, TaxTransactionId = taxTransaction });
            }

            // Keeps the ex, inc and tax figures of subtotal lines only. On the service invoice the
            // first subtotal is 20 + 30 = 50 ex, 55 inc and 5 tax; the second covers only the 40
            // since then, with 44 inc and 4 tax.
            static IEnumerable<(decimal?, decimal?, decimal?)> Subtotals(object lines) => ((IEnumerable<dynamic>)lines)
                .Where(l => (InvLineType)l.LineType == InvLineType.SubTotal).Select(l => ((decimal?)l.ExAmount, (decimal?)l.IncAmount, (decimal?)l.LineTax)).ToList();
            Assert.Equal(new (decimal?, decimal?, decimal?)[] { (50m, 55m, 5m), (40m, 44m, 4m) },
                Subtotals(SalesService.GetServiceInvoice(Forms(1400)).Cast<dynamic>().Single().ServiceInvoiceLines));
            Assert.Equal(new (decimal?, decimal?, decimal?)[] { (20m, 22m, 2m) },
                Subtotals(SalesService.GetPrePrintedItemInvoice(Forms(1401)).Cast<dynamic>().Single().ItemInvoiceLines));
        }

        private IEnumerable<T> Query<T>(string sql, object parameters = null)
        {
            using (var connection = new NpgsqlConnection(_fixture.ConnectionString))
            {
                // The rows are copied into a list before the using block disposes the connection.
                return connection.Query<T>(sql, parameters).ToList();
            }
        }

        /// <summary>
        /// Invariant culture makes the yyyy-MM-dd strings parse the same whatever the machine's
        /// culture.
        /// </summary>
        private static DateTime D(string date) => DateTime.Parse(date, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Selects the forms with the given ids for the statement and invoice form calls.
        /// </summary>
        private static IFormFilterParameters Forms(params int[] ids) => new HostFormFilterParameters { FormIds = ids };

        private void Card(int id, string name)
        {
            // Every card is a visible customer whose identifier is C followed by the id, for
            // example C100.
            Insert("Card", new { RecordID = id, CardType = Customer, CardIdentifier = "C" + id, CompanyName = name, IsVisible = true });
        }

        /// <summary>An invoice, with the columns a sale always has filled in.</summary>
        private void Sale(int id, int cardId, string date, decimal amount, decimal tax, decimal applied = 0, string closed = null, int? terms = null)
        {
            // Foreign and allocated amounts are zero and the delivery and printing flags are off;
            // CachedDateClosed is set only when closed is given.
            Insert("BusinessEvent", new
            {
                RecordID = id, Type = 6, CardId = cardId, DateOccurred = D(date), Description = "INV" + id, TermsId = terms,
                CachedAmount = amount, CachedTaxAmount = tax, CachedAmountForeign = 0m, CachedTaxAmountForeign = 0m,
                AppliedAmount = applied, AppliedAmountForeign = 0m, AllocatedAmount = 0m, AllocatedAmountForeign = 0m,
                CachedDateClosed = closed == null ? (DateTime?)null : D(closed), DeliveryAction = 0, DeliveryIntention = 0,
                IsDeposited = false, IsTransfer = false, ChequeAlreadyPrinted = false, ReceiptPrinted = false,
                IsElectronicallyProcessed = false, TaxablePaymentsReporting = false
            });
        }

        /// <summary>
        /// All seeding goes through TestRows against the shared fixture.
        /// </summary>
        private void Insert(string table, object values) => TestRows.Insert(_fixture, table, values);
    }
}
