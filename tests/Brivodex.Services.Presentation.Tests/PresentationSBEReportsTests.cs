/*
 * Builds a small chart of accounts and a set of events in one shared company file, then checks the
 * cash-basis account transactions and profit and loss that IPresentationSBEReportsService reports
 * for a month. SbeCompanyFile writes every row once per test class through its Account, Event and
 * Line helpers, and each test asks it for a fresh service over that same data. A test that changes
 * preferences puts them back in a finally block. A test that adds rows dates them after the
 * checked month. Either way, the other tests keep their expected numbers in whatever order xUnit
 * runs them.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// A company file with a chart of accounts and April 2024 on a cash basis: half of a taxed sale
    /// paid, a purchase of rent and stock paid in full (the payee shown), spend money, receive money
    /// and a general journal.
    /// </summary>
    public sealed class SbeCompanyFile : IDisposable
    {
        /// <summary>
        /// Rows go in parent first: header accounts before the accounts that point at them, the tax
        /// code before the item and tax lines, and each event before the lines that refer to it, so
        /// every id a row names is already in place.
        /// </summary>
        public SbeCompanyFile()
        {
            Fixture = new CompanyFileFixture();
            // With DisplayPayee set, the paid bill's rows are expected to carry the address of the
            // event that paid it, as the memo check in the first test shows.
            Insert("CompanyPreferences", new { RecordID = 1, DisplayPayee = true });
            Account(1, "1-1110", "Cheque Account", 1, null, false);
            Account(2, "1-1300", "Inventory", 1, null, false);
            Account(10, "4-0000", "Income", 4, null, true);
            Account(11, "4-1000", "Sales", 4, 10, false);
            Account(20, "5-0000", "Cost of Sales", 5, null, true);
            Account(21, "5-1000", "Purchases", 5, 20, false);
            Account(30, "6-0000", "Expenses", 6, null, true);
            Account(31, "6-1000", "Rent", 6, 30, false);
            Account(32, "6-2000", "Bank Charges", 6, 30, false);
            Insert("TaxCode", new { RecordID = 1, Code = "GST", Rate = 10.0, TaxCodeType = (short)4, PayedBehaviour = 1, CollectedBehaviour = 1 });
            Insert("Item", new { RecordID = 1, AssetAccountId = 2, CostOfSalesAccountId = 21 });

            // Event 101 carries 1000 net plus 100 tax, 1100 in all. Event 102 pays 550 of it, so
            // half of each of its lines counts in the month.
            Event(101, 6, "2024-03-20", "INV001", "Sale to Acme", 1000m, 100m);
            Line(101, 17, amount: 1000m, account: 11, tax: (1, 100m));
            // Only the text before the newline is expected as the memo on the paid sale's rows.
            Event(102, 11, "2024-04-10", "CR001", "Payment; Acme\nsecond line", 550m);
            Line(102, 43, amount: 550m, sale: 101);
            // Event 103 totals 550 with tax (200 + 20 rent, 300 + 30 stock), and event 104 pays
            // exactly that, so both of its lines count in full.
            Event(103, 7, "2024-03-25", "PO001", "Rent and stock", 500m, 50m);
            Line(103, 11, amount: 200m, account: 31, tax: (2, 20m));
            // This line posts to inventory account 2 but names item 1, whose cost of sales account
            // is 21. That is why the expected row shows 300 under 5-1000 and not under the
            // inventory account.
            Line(103, 13, amount: 300m, account: 2, item: 1, tax: (3, 30m));
            Event(104, 14, "2024-04-12", "CHQ001", "Bill paid", 550m, address: "Landlord Pty Ltd");
            Line(104, 58, amount: 550m, purchase: 103);
            Event(105, 4, "2024-04-15", "CHQ002", "Bank fee", 15m);
            Line(105, 8, amount: 15m, account: 32);
            Event(106, 5, "2024-04-18", "CR002", "Cash sale", 50m);
            Line(106, 6, amount: 50m, account: 11);
            // The journal has no cached amount; its two lines balance at 40 each, one debit and
            // one credit.
            Event(107, 2, "2024-04-20", "GJ001", "Rent accrual paid", null);
            Line(107, 2, amount: 40m, account: 31, isCredit: false);
            Line(107, 2, amount: 40m, account: 1, isCredit: true);
        }

        public CompanyFileFixture Fixture { get; }

        /// <summary>
        /// Each call creates a new service over the fixture's company file, so a test can call it
        /// again after changing rows or preferences.
        /// </summary>
        public IPresentationSBEReportsService Service()
        {
            return Fixture.CompanyFile.Application.CreateService<IPresentationSBEReportsService>(Fixture.CompanyFile);
        }

        /// <summary>
        /// The chart level comes from the parent alone: 1 when parent is null, 2 otherwise, so only
        /// two levels can be built here.
        /// </summary>
        public void Account(int id, string identifier, string name, short type, int? parent, bool isHeader)
        {
            Insert("Account", new { RecordID = id, Identifier = identifier, AccountName = name, AcctType = type, ChartLevel = (short)(parent == null ? 1 : 2), ParentPtr = parent, IsHeader = isHeader, IsVisible = true });
        }

        /// <summary>
        /// The document number goes into Description. Dates are given year first, a form
        /// DateTime.Parse reads the same whatever the day and month order of the culture.
        /// </summary>
        public void Event(int id, int type, string date, string number, string memo, decimal? amount, decimal? tax = null, string address = null, bool is13Period = false)
        {
            Insert("BusinessEvent", new { RecordID = id, Type = type, DateOccurred = DateTime.Parse(date), Description = number, Memo = memo, CachedAmount = amount, CachedTaxAmount = tax, Address = address, DateOccurredIs13Period = is13Period });
        }

        /// <summary>A line of the event; with tax, a tax transaction of one component at 10%.</summary>
        public void Line(int eventId, int type, decimal amount, int? account = null, int? sale = null, int? purchase = null, int? item = null, bool? isCredit = null, (int Id, decimal Amount)? tax = null)
        {
            // The tax rows are written before the line so that its TaxTransactionId already points
            // at a row. The tuple's Id is also the TaxTransaction RecordID, so each taxed line
            // needs its own Id (1, 2 and 3 here).
            if (tax != null)
            {
                Insert("TaxTransaction", new { RecordID = tax.Value.Id, TaxCodeId = 1 });
                Insert("TaxTransactionComponent", new { TaxTransactionId = tax.Value.Id, TaxCodeId = 1, Type = 12, tax.Value.Amount, CalculatedTaxAmount = tax.Value.Amount, Rate = 10.0 });
            }

            // Every line gets LineNumber 1 and no RecordID; tax?.Id leaves TaxTransactionId null
            // on untaxed lines.
            Insert("BusinessEventLine", new { Type = type, ParentBusinessEventId = eventId, AccountId = account, Amount = amount, SaleEventId = sale, PurchaseEventId = purchase, ItemId = item, IsCredit = isCredit, TaxTransactionId = tax?.Id, LineNumber = 1 });
        }

        private void Insert(string table, object row) => TestRows.Insert(Fixture, table, row);

        /// <summary>
        /// The class creates the fixture and so disposes it; xUnit disposes the class fixture after
        /// the class's last test.
        /// </summary>
        public void Dispose() => Fixture.Dispose();
    }

    public class PresentationSBEReportsTests : IClassFixture<SbeCompanyFile>
    {
        /// <summary>
        /// These bound the reporting month. Events 101 and 103 are dated the month before, so they
        /// show only through the payments dated inside it.
        /// </summary>
        private static readonly DateTime April1 = new DateTime(2024, 4, 1);
        private static readonly DateTime April30 = new DateTime(2024, 4, 30);
        private readonly SbeCompanyFile _file;

        public PresentationSBEReportsTests(SbeCompanyFile file)
        {
            _file = file;
        }

        [Fact]
        public void AccountTransactionsCashTakeThePaidSharesAndTheCashLinesByAccount()
        {
            var rows = _file.Service().GetAccountTransactionCash(April1, April30, Period13Options.AllPeriods).ToList();

            // Half the sale paid (550 of 1100) brings in half its line; the bill paid in full, its rent and its stock (as cost of sales).
            var expected = new (string, decimal?, decimal?, decimal?)[]
            {
                ("1-1110", null, 40m, null), ("4-1000", null, 500m, 50m), ("4-1000", null, 50m, null), ("5-1000", 300m, null, 30m),
                ("6-1000", 200m, null, 20m), ("6-1000", 40m, null, null), ("6-2000", 15m, null, null)
            };
            // Beyond the paid shares, the journal adds a 40 debit to rent and a 40 credit to the
            // cheque account, and the direct cash lines add the 50 sale credit and the 15 fee.
            // Those cash lines carry no tax, so their expensed tax is null.
            Assert.Equal(expected, rows.Select(r => (r.AccountNumber, r.Debit, r.Credit, r.ExpensedTax)));
            // Distinct folds the bill's two rows into one memo. The sale's rows carry the
            // receipt's memo, and the bill's rows carry the paying event's address.
            Assert.Equal(new[] { "Payment; Acme", "Landlord Pty Ltd" }, rows.Where(r => r.EventId == 101 || r.EventId == 103).Select(r => r.Memo).Distinct());
        }

        [Fact]
        public void ProfitAndLossCashTotalsTheAccountsAndTheirHeaders()
        {
            // Keyed by account id so headers and details are checked in one list. Traced: sales
            // 500 paid share + 50 cash = 550; purchases 300 of stock; rent 200 + 40 journal = 240;
            // expenses 240 + 15 fee = 255. Tax enters no balance.
            var balances = _file.Service().GetProfitAndLossCash(April1, April30, Period13Options.AllPeriods).ToDictionary(a => a.Id, a => a.Balance);

            // Income shows positive; each header sums its accounts; the raw material account is there, empty.
            Assert.Equal(new[] { 550m, 550m, 300m, 300m, 0m, 255m, 240m, 15m }, new[] { 10, 11, 20, 21, -99999, 30, 31, 32 }.Select(id => balances[id]));
        }

        [Fact]
        public void SimplifiedTaxSystemTakesStockAsRawMaterialAndLeavesOutWhatCameBefore()
        {
            // The concession date falls after event 101 and before event 103. This changes what
            // the shared fixture reports, so the finally block must undo it for the other tests.
            _file.Fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseSmallBusinessEntityConcessions\" = true, \"SmallBusinessEntityConcessionDate\" = '2024-03-22'");
            try
            {
                var rows = _file.Service().GetAccountTransactionCash(April1, April30, Period13Options.AllPeriods).ToList();

                // Under the concession, the 300 of stock moves from purchases to the account with
                // id -99999.
                Assert.Equal(300m, rows.Single(r => r.AccountId == -99999).Debit);
                // Event 101 is dated before the concession date, so its paid share leaves the
                // month altogether.
                Assert.DoesNotContain(rows, r => r.AccountNumber == "5-1000" || r.EventId == 101);
            }
            finally
            {
                // Both columns are reset even when an assertion above fails.
                _file.Fixture.Execute("UPDATE \"CompanyPreferences\" SET \"UseSmallBusinessEntityConcessions\" = false, \"SmallBusinessEntityConcessionDate\" = NULL");
            }
        }

        [Fact]
        public void NegativeAmountsChangeSidesZeroLinesAreLeftOutAndPeriod13FollowsTheOption()
        {
            // May: a credit note refunded to a customer, a debit note refunded by a supplier, a
            // spend money line of nothing, and a journal in period 13.
            _file.Event(201, 6, "2024-05-02", "INV002", "Credit note", -50m, -5m);
            _file.Line(201, 17, amount: -50m, account: 11);
            // Event 202 pays 55, the whole of the credit note's -50 and -5. So the full -50 line
            // counts, and its sign puts it on the debit side of sales.
            _file.Event(202, 12, "2024-05-03", "CHQ003", "Refund paid", 55m);
            _file.Line(202, 45, amount: 55m, sale: 201);
            _file.Event(203, 7, "2024-05-04", "PO002", "Debit note", -100m, -10m);
            _file.Line(203, 11, amount: -100m, account: 31);
            // Event 204 refunds the debit note's full 110, so the -100 rent line comes out as a
            // 100 credit.
            _file.Event(204, 15, "2024-05-05", "CR003", "Refund received", 110m);
            _file.Line(204, 60, amount: 110m, purchase: 203);
            _file.Event(205, 4, "2024-05-06", "CHQ004", "Nothing", 0m);
            // A zero-amount line; no row is expected for it.
            _file.Line(205, 8, amount: 0m, account: 32);
            _file.Event(206, 2, "2024-05-31", "GJ002", "Year end", null, is13Period: true);
            // The period-13 journal has a single 7 debit line to bank charges.
            _file.Line(206, 2, amount: 7m, account: 32, isCredit: false);

            var service = _file.Service();
            // With AllPeriods the May result is expected to hold only the two refunds: neither the
            // zero line nor the period-13 journal shows up.
            var may = service.GetAccountTransactionCash(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), Period13Options.AllPeriods).ToList();
            Assert.Equal(new (string, decimal?, decimal?)[] { ("4-1000", 50m, null), ("6-1000", null, 100m) }, may.Select(r => (r.AccountNumber, r.Debit, r.Credit)));

            // This13Year over the same range is expected to give the period-13 journal alone.
            var period13 = service.GetAccountTransactionCash(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), Period13Options.This13Year).ToList();
            Assert.Equal(new[] { ("6-2000", (decimal?)7m) }, period13.Select(r => (r.AccountNumber, r.Debit)));
        }
    }
}
