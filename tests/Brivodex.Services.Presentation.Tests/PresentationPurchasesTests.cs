/*
 * Tests the purchases presentation service and the purchases reports service against one database
 * that a class fixture supplies. Each test inserts rows straight into the tables and then checks
 * what the services return. Every test uses its own block of record IDs (100s, 200s, 300s and so
 * on) because all tests in the class share the database. Rows stay between tests, and the count
 * checks depend on that. The constructor seeds one preferences row with daily ageing periods of
 * 30, 60 and 90 days, and the ageing test switches to monthly ageing only inside a try block that
 * switches it back.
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
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// xUnit builds one instance of this class for each test, while the CompanyFileFixture, and the
    /// database behind it, is shared by every test in the class.
    /// </summary>
    public class PresentationPurchasesTests : IClassFixture<CompanyFileFixture>
    {
        /// <summary>
        /// Card type that the Card helper writes for every supplier card these tests create.
        /// </summary>
        private const short Supplier = 16;
        private readonly CompanyFileFixture _fixture;

        public PresentationPurchasesTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            // The constructor runs before every test, so this count check stops the preferences
            // row from being inserted twice into the shared database.
            if (Query<long>("SELECT count(*) FROM \"CompanyPreferences\"").Single() != 0)
            {
                return;
            }

            // The daily expectations in the ageing test are worked out from these 30, 60 and 90
            // day boundaries.
            Insert("CompanyPreferences", new { RecordID = 1, UseDailyAging = true, DaysInFirstAgePeriod = 30, DaysInSecondAgePeriod = 60, DaysInThirdAgePeriod = 90 });
        }

        /// <summary>
        /// Each access asks the application for a new service bound to the fixture's company file.
        /// </summary>
        private IPresentationPurchasesService PurchasesService =>
            _fixture.CompanyFile.Application.CreateService<IPresentationPurchasesService>(_fixture.CompanyFile);

        private IPresentationPurchasesReportsService ReportsService =>
            _fixture.CompanyFile.Application.CreateService<IPresentationPurchasesReportsService>(_fixture.CompanyFile);

        [Fact]
        public void TheRegisterListsTheBillsOrdersAndQuotesOfASupplier()
        {
            Card(100, "Register Supplier");
            // Bill 100 totals 200 + 20 = 220, and with 50 applied it leaves 170 due; bill 101
            // totals 110, is fully applied and closed, so 0 is due.
            Bill(100, 100, "2025-03-10", 200, 20, applied: 50);
            Bill(101, 100, "2025-03-12", 100, 10, applied: 110, closed: "2025-03-20");
            // The order's expected balance is its amount plus tax less the allocated amount: 80 +
            // 8 - 30 = 58.
            Insert("PurchaseOrder", new { RecordID = 100, CardId = 100, DateOccurred = D("2025-03-14"), Description = "PO100", CachedAmount = 80m, CachedTaxAmount = 8m, AllocatedAmount = 30m, AllocatedAmountForeign = 0m, Status = 0 });
            Insert("PurchaseQuote", new { RecordID = 100, CardId = 100, DateOccurred = D("2025-03-16"), Description = "PQ100", CachedAmount = 40m, CachedTaxAmount = 4m });

            var bills = PurchasesService.GetPurchaseInvoiceSummary(100, null, null, InvoiceStatus.All).Cast<dynamic>()
                .Select(s => ((int)s.Id, (decimal)s.Amount, (decimal)s.BalanceDue)).ToList();
            Assert.Equal(new[] { (100, 220m, 170m), (101, 110m, 0m) }, bills);

            var ordersAndQuotes = PurchasesService.GetPurchaseOrderAndQuoteSummary(100, null, null).Cast<dynamic>()
                .Select(s => ((PurchaseRegisterType)s.PurchaseType, (decimal)s.BalanceDue)).ToList();
            // The quote is expected with a zero balance even though its amount plus tax is 44.
            Assert.Equal(new[] { (PurchaseRegisterType.PurchaseOrder, 58m), (PurchaseRegisterType.PurchaseQuote, 0m) }, ordersAndQuotes);

            // A range covering April, after all the March bills, is expected to return no bills.
            Assert.Empty(PurchasesService.GetPurchaseInvoiceSummary(100, D("2025-04-01"), D("2025-04-30"), InvoiceStatus.All));
        }

        /// <summary>
        /// Every case reads the same four purchases of supplier 200 and expects the ones its status
        /// selects, in this order.
        /// </summary>
        [Theory]
        [InlineData(PurchaseReportStatus.All, new[] { "B200", "B201", "PO200", "PQ200" })]
        [InlineData(PurchaseReportStatus.Bill, new[] { "B200", "B201" })]
        [InlineData(PurchaseReportStatus.Open, new[] { "B200" })]
        [InlineData(PurchaseReportStatus.Closed, new[] { "B201" })]
        [InlineData(PurchaseReportStatus.Order, new[] { "PO200" })]
        [InlineData(PurchaseReportStatus.Quote, new[] { "PQ200" })]
        public void ThePurchaseStatusPicksTheBillsOrdersOrQuotes(PurchaseReportStatus status, string[] purchases)
        {
            // The theory runs once per case against the shared database, so only the first case
            // that finds card 200 missing inserts the supplier's rows.
            if (Query<long>("SELECT count(*) FROM \"Card\" WHERE \"RecordID\" = 200").Single() == 0)
            {
                Card(200, "Status Supplier");
                Bill(200, 200, "2025-02-01", 100, 0);
                // Bill 201 is fully applied and closed on 10 February, which makes it the Closed
                // case's only bill, while bill 200 stays open.
                Bill(201, 200, "2025-02-02", 100, 0, applied: 100, closed: "2025-02-10");
                Insert("PurchaseOrder", new { RecordID = 200, CardId = 200, DateOccurred = D("2025-02-03"), Description = "PO200", CachedAmount = 50m, Status = 0 });
                Insert("PurchaseQuote", new { RecordID = 200, CardId = 200, DateOccurred = D("2025-02-04"), Description = "PQ200", CachedAmount = 60m });
            }

            // The range spans February and the card list holds only 200, so other tests' suppliers
            // stay out; PurchaseNo is expected to match the descriptions the helpers write, such
            // as B200.
            var listed = ReportsService.GetSupplierPurchaseSummary(D("2025-02-01"), D("2025-02-28"), status, new[] { 200 })
                .Cast<dynamic>().Select(p => (string)p.PurchaseNo).ToArray();
            Assert.Equal(purchases, listed);
        }

        [Fact]
        public void AgeingPutsEachPayableInItsPeriod()
        {
            var asOf = D("2025-06-30");
            Card(300, "Ageing Supplier");
            // Terms with zero days to balance due make each bill's due date its bill date.
            Insert("Term", new { RecordID = 300, PaymentType = (short)2, NumberOfDaysForBalanceDue = 0 });
            // Against 30 June these bills are 10, 30, 75 and 121 days old, and the doubling
            // amounts show which bills each period total holds.
            Bill(300, 300, "2025-06-20", 10, 0, terms: 300);
            Bill(301, 300, "2025-05-31", 20, 0, terms: 300);
            Bill(302, 300, "2025-04-16", 40, 0, terms: 300);
            Bill(303, 300, "2025-03-01", 80, 0, terms: 300);

            // Picks supplier 300's row only, since other tests' suppliers appear in the same
            // summary.
            decimal[] Periods(bool useBillTerms)
            {
                var summary = ReportsService.GetAgeingSummary(asOf, useBillTerms, false, false).Cast<dynamic>().Single(s => s.CardId == 300);
                return new decimal[] { summary.TotalAmountDue, summary.Period1, summary.Period2, summary.Period3, summary.Period4 };
            }

            // Daily ageing by the bill date: 10, 30, 75 and 121 days old; a bill on the first
            // period's boundary is in the first period.
            Assert.Equal(new[] { 150m, 30m, 0m, 40m, 80m }, Periods(false));
            // By due date (the terms give no days) the first period holds only what is not yet due.
            Assert.Equal(new[] { 150m, 0m, 30m, 0m, 120m }, Periods(true));

            // Monthly ageing: this month, last month, the month before, and older.
            _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = false");
            // The shared preferences row must be restored even when the assertion fails, or later
            // tests would age monthly.
            try
            {
                // The expected figures put 10 in June, 20 in May, 40 in April and the March bill
                // of 80 in the oldest period.
                Assert.Equal(new[] { 150m, 10m, 20m, 40m, 80m }, Periods(false));
            }
            finally
            {
                _fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseDailyAging\" = true");
            }
        }

        [Fact]
        public void TheReconciliationAgeingReadsTheBalanceAsAtTheDate()
        {
            Card(350, "Reconciliation Supplier");
            // The May bill counts as paid and closed now, but only from 5 July, after the ageing
            // date.
            Bill(350, 350, "2025-05-10", 100, 0, applied: 100, closed: "2025-07-05");
            Bill(351, 350, "2025-07-01", 40, 0);
            // Payment 360 gets line record 3601, which pays the full 100 of bill 350.
            Payment(360, 350, "2025-07-05", (350, 100m));

            // Sums the balances of supplier 350's detail rows as at 30 June, with the
            // reconciliation flag set or cleared.
            decimal Owed(bool reconciliationReport) => ReportsService.GetAgeingDetail(D("2025-06-30"), false, reconciliationReport, false)
                .Cast<dynamic>().Where(d => d.CardId == 350).Sum(d => (decimal)d.BalanceDue);

            // Now only the bill of July is open; on 30 June the May bill was still unpaid and the
            // July bill did not exist yet.
            Assert.Equal(40m, Owed(false));
            Assert.Equal(100m, Owed(true));
        }

        [Fact]
        public void TheToDoListShowsTheDiscountsThatCanStillBeTaken()
        {
            Card(400, "Discount Supplier");
            // Terms 400 give a 2% discount within 10 days; terms 401 have the same days but no
            // discount.
            Insert("Term", new { RecordID = 400, PaymentType = (short)2, NumberOfDaysForDiscount = 10, NumberOfDaysForBalanceDue = 30, DiscountForEarlyPayment = 2d });
            Insert("Term", new { RecordID = 401, PaymentType = (short)2, NumberOfDaysForDiscount = 10, NumberOfDaysForBalanceDue = 30, DiscountForEarlyPayment = 0d });
            Bill(400, 400, "2025-08-05", 100, 0, terms: 400);
            Bill(401, 400, "2025-08-10", 100, 0, terms: 400);
            // Bill 402's discount ran to 11 August, four days before the date checked.
            Bill(402, 400, "2025-08-01", 100, 0, terms: 400);
            Bill(403, 400, "2025-08-10", 100, 0, terms: 401);
            Bill(404, 400, "2025-08-10", 100, 0, applied: 100, closed: "2025-08-12", terms: 400);

            // Checked as at 15 August: bill 400 of 5 August runs to 5 + 10 = 15 August and bill
            // 401 of 10 August to 20 August.
            var discounts = ReportsService.GetToDoListExpiringDiscounts(D("2025-08-15")).Cast<dynamic>()
                .Select(d => ((int)d.Id, (DateTime)d.DueDate)).ToList();

            // The discount runs to the bill date plus the discount days, that day included; a bill
            // past it, one whose terms give no discount and one paid are left out.
            Assert.Equal(new[] { (400, D("2025-08-15")), (401, D("2025-08-20")) }, discounts);
        }

        [Fact]
        public void EachChequeKindHasItsOwnLines()
        {
            Card(500, "Cheque Supplier");
            // Card 501 uses card type 15 rather than the Supplier value and owns the events the
            // refund cheque is built from.
            Insert("Card", new { RecordID = 501, CardType = (short)15, CardIdentifier = "C501", CompanyName = "Cheque Customer", IsVisible = true });
            Insert("Account", new { RecordID = 500, AccountNumber = 61500, Identifier = "6-1500", AccountName = "Stationery", AcctType = 6, ChartLevel = 2 });
            Bill(500, 500, "2025-05-01", 100, 10);
            Insert("PurchaseOrder", new { RecordID = 500, CardId = 500, DateOccurred = D("2025-05-02"), Description = "PO500", CachedAmount = 300m, CachedTaxAmount = 30m, AllocatedAmount = 100m, Status = 0 });
            // Payment 501 pays 60 of bill 500; its generated line takes record 5011, clear of the
            // hand-inserted 5010.
            Payment(501, 500, "2025-05-20", (500, 60m));
            // A second line of payment 501 allocates 100 to order 500 rather than to a bill.
            Insert("BusinessEventLine", new { RecordID = 5010, Type = 59, ParentBusinessEventId = 501, PurchaseOrderId = 500, Amount = 100m, AmountForeign = 100m, LineNumber = 2 });
            // Event 502 of type 4 carries one account line of 45 with the memo Pens, which is
            // expected back as a regular cheque line.
            Event(502, 4, 500, "2025-05-21", 45);
            Insert("BusinessEventLine", new { RecordID = 5020, Type = 8, ParentBusinessEventId = 502, AccountId = 500, Amount = 45m, AmountForeign = 45m, Description = "Pens", LineNumber = 1 });
            // Event 503 belongs to the customer card and gets the description E503 from the Event
            // helper; event 504 points at it through its line's SaleEventId.
            Event(503, 6, 501, "2025-04-01", 20);
            Event(504, 12, 501, "2025-05-22", 20);
            Insert("BusinessEventLine", new { RecordID = 5040, Type = 45, ParentBusinessEventId = 504, SaleEventId = 503, Amount = 20m, AmountForeign = 20m, LineNumber = 1 });

            // Only supplier payments and cash payments print as laser cheques; a bill does not.
            Assert.Equal(new[] { 501, 502 }, PurchasesService.GetLaserChequeDetails(Forms(501, 500, 502)).Cast<dynamic>().Select(c => (int)c.Id).ToArray());

            var payable = PurchasesService.GetLaserChequePayableDetails(Forms(501)).Cast<dynamic>().Single();
            var payableLines = ((IEnumerable<dynamic>)payable.LaserChequePayableLines).Select(l => ((string)l.PurchaseNo, (decimal?)l.AllocationAmount)).ToList();
            // A line for each bill and order the payment went to, by the date of the bill or order.
            Assert.Equal(new[] { ("B500", (decimal?)60m), ("PO500", (decimal?)100m) }, payableLines);

            var regular = PurchasesService.GetLaserChequeRegularDetails(Forms(502)).Cast<dynamic>().Single();
            var regularLines = ((IEnumerable<dynamic>)regular.LaserChequeRegularLines).Select(l => ((string)l.AcctNo, (decimal?)l.AllocationAmount, (string)l.AllocationMemo)).ToList();
            Assert.Equal(new[] { ("6-1500", (decimal?)45m, "Pens") }, regularLines);

            var refund = PurchasesService.GetLaserChequeRefundDetails(Forms(504)).Cast<dynamic>().Single();
            var refundLines = ((IEnumerable<dynamic>)refund.LaserChequeRefundLines).Select(l => ((string)l.InvoiceNo, (decimal?)l.AllocationAmount)).ToList();
            Assert.Equal(new[] { ("E503", (decimal?)20m) }, refundLines);
        }

        [Fact]
        public void EachSpendMoneyLineOfARemittanceAdviceAddsOnlyItsOwnExpensedTax()
        {
            Card(600, "Remittance Supplier");
            Insert("Account", new { RecordID = 600, AccountNumber = 61600, Identifier = "6-1600", AccountName = "Postage", AcctType = 6, ChartLevel = 2 });
            // Event 600 totals 330, the two lines of 100 and 200 plus their taxes of 10 and 20.
            Event(600, 4, 600, "2025-06-10", 330);
            Insert("TaxTransaction", new { RecordID = 600, Date = D("2025-06-10") });
            Insert("TaxTransaction", new { RecordID = 601, Date = D("2025-06-10") });
            // Each line has its own tax transaction, so the two lines' tax components can be told
            // apart.
            Insert("BusinessEventLine", new { RecordID = 6001, Type = 8, ParentBusinessEventId = 600, AccountId = 600, Amount = 100m, AmountForeign = 100m, Description = "Stamps", LineNumber = 1, TaxTransactionId = 600 });
            Insert("BusinessEventLine", new { RecordID = 6002, Type = 8, ParentBusinessEventId = 600, AccountId = 600, Amount = 200m, AmountForeign = 200m, Description = "Parcels", LineNumber = 2, TaxTransactionId = 601 });
            Insert("TaxTransactionComponent", new { RecordID = 600, Type = 4, TaxTransactionId = 600, AccountId = 600, Amount = 10m, AmountForeign = 10m });
            Insert("TaxTransactionComponent", new { RecordID = 601, Type = 4, TaxTransactionId = 601, AccountId = 600, Amount = 20m, AmountForeign = 20m });

            var advice = PurchasesService.GetRemittanceAdviceSpendMoney(Forms(600)).Cast<dynamic>().Single();
            var lines = ((IEnumerable<dynamic>)advice.remittanceAdviceLine).Select(l => ((string)l.AllocationMemo, (decimal?)l.AllocationAmount)).ToList();
            // Each line carries the expensed tax of its own tax transaction: 100 + 10 and 200 + 20.
            Assert.Equal(new[] { ("Stamps", (decimal?)110m), ("Parcels", (decimal?)220m) }, lines);
        }

        /// <summary>
        /// Opens its own connection per call and materialises the rows with ToList before the
        /// connection is disposed, so callers can enumerate them afterwards.
        /// </summary>
        private IEnumerable<T> Query<T>(string sql, object parameters = null)
        {
            using (var connection = new NpgsqlConnection(_fixture.ConnectionString))
            {
                return connection.Query<T>(sql, parameters).ToList();
            }
        }

        /// <summary>
        /// Parses with the invariant culture, so ISO dates such as 2025-03-10 read the same under
        /// any machine culture.
        /// </summary>
        private static DateTime D(string date) => DateTime.Parse(date, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Wraps form record IDs in the filter object that the cheque and remittance methods take.
        /// </summary>
        private static IFormFilterParameters Forms(params int[] ids) => new HostFormFilterParameters { FormIds = ids };

        private void Card(int id, string name)
        {
            // The identifier is "S" plus the ID, for example S100.
            Insert("Card", new { RecordID = id, CardType = Supplier, CardIdentifier = "S" + id, CompanyName = name, IsVisible = true });
        }

        /// <summary>A bill, with the columns a purchase always has filled in.</summary>
        private void Bill(int id, int cardId, string date, decimal amount, decimal tax, decimal applied = 0, string closed = null, int? terms = null)
        {
            // Foreign amounts mirror the local ones and allocated amounts start at zero;
            // CachedDateClosed stays null unless a closing date is given, and the description "B"
            // plus the ID is the purchase number the reports return.
            Insert("BusinessEvent", new
            {
                RecordID = id, Type = 7, CardId = cardId, DateOccurred = D(date), Description = "B" + id, TermsId = terms,
                CachedAmount = amount, CachedTaxAmount = tax, CachedAmountForeign = amount, CachedTaxAmountForeign = tax,
                AppliedAmount = applied, AppliedAmountForeign = applied, AllocatedAmount = 0m, AllocatedAmountForeign = 0m,
                CachedDateClosed = closed == null ? (DateTime?)null : D(closed), DeliveryAction = 0, DeliveryIntention = 0, PurchaseOrigin = 0
            });
        }

        /// <summary>A business event of another kind (payment, sale, refund) of a card.</summary>
        private void Event(int id, int type, int cardId, string date, decimal amount)
        {
            // The description "E" plus the ID, such as E503, is what the refund cheque test
            // expects as the invoice number.
            Insert("BusinessEvent", new
            {
                RecordID = id, Type = type, CardId = cardId, DateOccurred = D(date), Description = "E" + id,
                CachedAmount = amount, CachedTaxAmount = 0m, CachedAmountForeign = amount, CachedTaxAmountForeign = 0m
            });
        }

        /// <summary>A supplier payment with a line paying each of the bills.</summary>
        private void Payment(int id, int cardId, string date, params (int Bill, decimal Amount)[] bills)
        {
            // The event amount is the sum of the amounts paid, for example 100 for payment 360.
            Event(id, 14, cardId, date, bills.Sum(b => b.Amount));
            var line = 1;
            foreach (var bill in bills)
            {
                // Line records are the payment ID times ten plus the line number, so payment 501's
                // first line is 5011.
                Insert("BusinessEventLine", new { RecordID = id * 10 + line, Type = 58, ParentBusinessEventId = id, PurchaseEventId = bill.Bill, Amount = bill.Amount, AmountForeign = bill.Amount, LineNumber = line });
                line++;
            }
        }

        /// <summary>
        /// Every row goes through the shared TestRows routine into the fixture's database.
        /// </summary>
        private void Insert(string table, object values) => TestRows.Insert(_fixture, table, values);
    }
}
