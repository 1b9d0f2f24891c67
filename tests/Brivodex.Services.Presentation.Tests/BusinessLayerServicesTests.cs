/*
 * Seeds a customer, a supplier, their balances and their open transactions into the shared company
 * database, then checks what the presentation services report for them. The reports checked are
 * the aged receivable and payable analyses, a card's sale summary and the bank-deposit
 * preparation. xUnit builds a new instance of this class for each test but passes every test the
 * same CompanyFileFixture, so the constructor seeds the rows only when no card exists yet. Every
 * age is measured from the fixed AsOf date, so the expected periods do not move with the clock.
 */
using System;
using System.Linq;
using Dapper;
using Npgsql;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// The jobs that ask the application for its card, card balance and history, receive money and
    /// receive payment services, through the host, on a customer and a supplier with open
    /// transactions, a discount on an invoice and on an order, and two undeposited receipts.
    /// </summary>
    public class BusinessLayerServicesTests : IClassFixture<CompanyFileFixture>
    {
        /// <summary>
        /// Fixed as-of date for every ageing call. From it, invoice 100 is 10 days old, invoice 101
        /// is 45, bill 200 is 30 and bill 201 is 75, on whatever day the tests run.
        /// </summary>
        private static readonly DateTime AsOf = new DateTime(2025, 3, 31);
        private readonly CompanyFileFixture _fixture;

        public BusinessLayerServicesTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            using (var connection = new NpgsqlConnection(fixture.ConnectionString))
            {
                // Each test gets a new instance but shares one database, so an existing card means
                // the rows are already in place; seeding again would insert the same record ids
                // twice.
                if (connection.ExecuteScalar<long>("SELECT count(*) FROM \"Card\"") != 0)
                {
                    return;
                }
            }

            // Daily ageing with 30, 60 and 90 day periods; the expected Period1, Period2 and
            // Period3 amounts below match these bounds for the ages listed at AsOf.
            Insert("CompanyPreferences", new { RecordID = 1, UseDailyAging = true, DaysInFirstAgePeriod = 30, DaysInSecondAgePeriod = 60, DaysInThirdAgePeriod = 90 });
            Insert("Card", new { RecordID = 10, CardType = (short)15, CardIdentifier = "CUS010", Name = "Smith", Name2 = "Jo", IsIndividual = true, IsVisible = true });
            Insert("Card", new { RecordID = 20, CardType = (short)16, CardIdentifier = "SUP020", CompanyName = "Paper Co", IsVisible = true });
            Insert("CustomerSellingDetails", new { RecordID = 1, CustomerId = 10, IsOnHold = false });
            // The paid history is 90 days over 4 payments, 22.5 on average, and the customer
            // analysis expects 22. The supplier's row has no history, and its expected average is
            // 0.
            Insert("CardBalanceAndHistory", new { RecordID = 1, CardId = 10, CurrentBalance = 1650m, HistoryTotalDaysToPay = 90, HistoryTotalNumberPaid = 4 });
            Insert("CardBalanceAndHistory", new { RecordID = 2, CardId = 20, CurrentBalance = 550m });
            Event(100, 6, 10, "2025-03-21", 1000m, 100m);
            Event(101, 6, 10, "2025-02-14", 500m, 50m);
            Event(200, 7, 20, "2025-03-01", 300m, 30m);
            Event(201, 7, 20, "2025-01-15", 200m, 20m);
            // A negative event on the customer whose two lines point at invoice 100 and at sale
            // order 1.
            Event(400, 13, 10, "2025-03-25", -30m, 0m);
            Insert("SaleOrder", new { RecordID = 1, CardId = 10, DateOccurred = new DateTime(2025, 3, 10), Description = "SO1", CachedAmount = 400m, CachedTaxAmount = 40m });
            Insert("BusinessEventLine", new { RecordID = 4001, Type = 46, ParentBusinessEventId = 400, SaleEventId = 100, Amount = 20m, LineNumber = 1 });
            Insert("BusinessEventLine", new { RecordID = 4002, Type = 47, ParentBusinessEventId = 400, SaleOrderId = 1, Amount = 10m, LineNumber = 2 });
            Insert("Account", new { RecordID = 1, AccountNumber = 1, Identifier = "1-1210", AccountName = "Undeposited Funds", AcctType = (short)1, IsVisible = true });
            // Both receipts are undeposited and go to account 1. Receipt 300 has no card, while
            // 301 belongs to the customer and has another event type, and the deposit test expects
            // a different line kind for each.
            Insert("BusinessEvent", new { RecordID = 300, Type = 5, AccountId = 1, DateOccurred = new DateTime(2025, 3, 20), Description = "CR300", CachedAmount = 220m, CachedTaxAmount = 0m, IsDeposited = false });
            Insert("BusinessEvent", new { RecordID = 301, Type = 11, CardId = 10, AccountId = 1, DateOccurred = new DateTime(2025, 3, 22), Description = "CR301", CachedAmount = 330m, CachedTaxAmount = 0m, IsDeposited = false });
        }

        /// <summary>
        /// Builds a new card-file service from the fixture's company file on every access.
        /// </summary>
        private IPresentationCardFileService CardFile => _fixture.CompanyFile.Application.CreateService<IPresentationCardFileService>(_fixture.CompanyFile);

        [Fact]
        public void TheAgedReceivableAnalysisHasTheCustomerItsBalanceAndItsInvoicesByAge()
        {
            var analysis = CardFile.GetAgedReceivableAnalysis(10, AsOf, false);

            // For an individual, Name and Name2 are expected to be joined as "Smith, Jo".
            Assert.Equal(("Smith, Jo", "CUS010", 1650m, 22, false), (analysis.CardName, analysis.CardIdentifier, analysis.CurrentBalance, analysis.AverageDaysToPay, analysis.IsOnCreditHold));
            // Balance due is amount plus tax. Invoice 101 is 500 + 50 = 550 and 45 days old, in
            // Period2; invoice 100 is 1000 + 100 = 1100 and 10 days old, in Period1. The older
            // invoice is expected first.
            Assert.Equal(new[] { (550m, 0m, 550m), (1100m, 1100m, 0m) }, analysis.Transactions.Select(t => (t.BalanceDue, t.Period1, t.Period2)));
            // An id with no card is expected to throw NullReferenceException, while the sales
            // service's GetCard returns null for the same id.
            Assert.Throws<NullReferenceException>(() => CardFile.GetAgedReceivableAnalysis(999, AsOf, false));
        }

        [Fact]
        public void TheAgedPayableAnalysisHasTheSupplierAndItsBillsByAge()
        {
            var analysis = CardFile.GetAgedPayableAnalysis(20, AsOf, false);

            // Nothing paid yet: no average days to pay.
            Assert.Equal(("Paper Co", 550m, 0), (analysis.CardName, analysis.CurrentBalance, analysis.AverageDaysToPay));
            // Bill 201 is 200 + 20 = 220 and 75 days old, all in Period3; bill 200 is 300 + 30 =
            // 330 and 30 days old, with nothing in Period3.
            Assert.Equal(new[] { (220m, 220m), (330m, 0m) }, analysis.Transactions.Select(t => (t.BalanceDue, t.Period3)));
        }

        [Fact]
        public void TheCardSaleSummaryHasTheCardItsSalesAndOneNewPaymentLinePerDiscount()
        {
            var sales = _fixture.CompanyFile.Application.CreateService<IPresentationSalesService>(_fixture.CompanyFile);
            var summary = sales.GetCardSaleSummary(10, null, null, InvoiceStatus.All);

            var card = (ICustomer)summary.Card;
            Assert.Equal((CardType.Customer, "Smith", false), (card.Type, card.Name, card.SellingDetails.IsOnHold));
            // Of card 10's four events, only 100 and 101 are expected as open invoices.
            Assert.Equal(new[] { 100, 101 }, summary.SaleOpenInvoicesSummary.Select(s => s.Id));
            Assert.Equal(new[] { 1 }, summary.SaleOrdersSummary.Select(s => s.Id));
            Assert.Equal((1, 1), (summary.NewReceivePaymentToSaleEventLines.Count(), summary.NewReceivePaymentToSaleOrderLines.Count()));
            Assert.Null(sales.GetCard(999));
        }

        [Fact]
        public void TheBankDepositPreparationGivesEachUndepositedReceiptANewDepositLine()
        {
            var service = _fixture.CompanyFile.Application.CreateService<IPresentationService>(_fixture.CompanyFile);

            // The cast gives the null literal a type, so the call binds to the overload that takes
            // a string.
            var lines = service.GetPrepareBankDepositSummary(AsOf, (string)null).Select(s => s.NewDepositLine).ToList();

            Assert.Equal(new[] { (1, 220m), (1, 330m) }, lines.Select(l => (l.AccountId.Value, l.Amount.Value)));
            // Receipt 300 is expected as a cash-receipt deposit line and receipt 301 as a
            // receive-payment deposit line, each keeping its event id.
            Assert.Equal(300, ((ICashReceiptEventBankDepositFromCashReceiptLine)lines[0]).CashReceiptEventId);
            Assert.Equal(301, ((ICashReceiptEventBankDepositFromReceivePaymentLine)lines[1]).ReceivePaymentEventId);
        }

        private void Insert(string table, object row) => TestRows.Insert(_fixture, table, row);

        private void Event(int id, int type, int cardId, string date, decimal amount, decimal tax)
        {
            // Parsing with the invariant culture reads the yyyy-MM-dd text the same way on any
            // machine. Each event's description is E followed by its id.
            Insert("BusinessEvent", new { RecordID = id, Type = type, CardId = cardId, DateOccurred = DateTime.Parse(date, System.Globalization.CultureInfo.InvariantCulture), Description = "E" + id, CachedAmount = amount, CachedTaxAmount = tax });
        }
    }
}
