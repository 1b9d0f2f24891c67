/*
 * Builds one company database holding a small set of accounts, cards, activity slips and
 * transactions, then reads it back through each presentation export service. The tests check both
 * the exported rows and how positional criteria filter them. ExportsCompanyFile owns its own
 * CompanyFileFixture, inserts every row in its constructor and drops the database in Dispose;
 * xUnit creates it once and hands the same instance to every ExportsPartTests test. GetItems takes
 * an object array whose positions mean different filters for each export, and "N/A" or null leaves
 * a position unused. One test adds item rows that stay in the shared database.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Services.Helpers.ImportExportService;
using VALNEVIK.Huxley.Presentation.API.Export;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// A company file with accounts and their budgets, cards, activity slips, spend and receive
    /// money, an inventory adjustment, a sale invoice, order and quote, a bill, a purchase order
    /// and quote, and the journals of the cash transactions.
    /// </summary>
    public sealed class ExportsCompanyFile : IDisposable
    {
        /// <summary>
        /// The fixture is created here rather than injected, so this one object both seeds and owns
        /// the database for the whole test class.
        /// </summary>
        public ExportsCompanyFile()
        {
            Fixture = new CompanyFileFixture();
            // With this preference off, the payment, receipt, sale, purchase and adjustment
            // exports are expected to give account numbers without the separator, such as 11100
            // for 1-1100. The journal export keeps the separator.
            Insert("CompanyPreferences", new { RecordID = 1, UseAlphaAccountIdentifier = false });
            // A fiscal year ending in month 6 puts July in period 1. The budget export therefore
            // expects the budget for July 2025 as period 1 and the one for January 2026 as period
            // 7.
            Insert("AccountingProperties", new { RecordID = 1, ConvertDate = new DateTime(2025, 7, 1), LastFiscalMonth = 6, CurrentFiscalYear = 2026, NumberPeriods = 12 });
            Insert("User", new { RecordID = 1, UserName = "Administrator" });
            // Accounts 1 and 4 are headers, exported as "H", and account 2 has account 1 as its
            // parent.
            Insert("Account", new { RecordID = 1, Identifier = "1-0000", AccountName = "Assets", AcctType = (short)1, IsHeader = true, IsVisible = true });
            Insert("Account", new { RecordID = 2, Identifier = "1-1100", AccountName = "Cheque Account", AcctType = (short)1, IsVisible = true, ParentPtr = 1 });
            Insert("Account", new { RecordID = 3, Identifier = "4-1000", AccountName = "Sales", AcctType = (short)4, IsVisible = true });
            Insert("Account", new { RecordID = 4, Identifier = "6-1000", AccountName = "Rent", AcctType = (short)6, IsHeader = true, IsVisible = true });
            // August 2025 activity on the cheque account: 1000 in the regular periods and 50 in
            // the thirteenth. The balance test reads it in each of the three ways.
            Insert("AccountRegister", new { RecordID = 1, AccountId = 2, Year = 2025, Month = 8, Activity = 1000m, Activity13Period = 50m });
            Insert("AccountRegister", new { RecordID = 2, AccountId = 3, Year = 2025, Month = 8, Activity = 700m });
            Insert("AccountBudget", new { RecordID = 1, AccountId = 3, Year = 2025, Month = 7, Amount = 500m });
            Insert("AccountBudget", new { RecordID = 2, AccountId = 3, Year = 2026, Month = 1, Amount = 250m });

            // The card export gives these type numbers back as text and orders cards by
            // identifier, so CUS001, EMP001 and SUP001 come out in that order and not by record
            // id.
            Insert("Card", new { RecordID = 11, CardType = (short)15, CompanyName = "Acme Pty Ltd", CardIdentifier = "CUS001", IsVisible = true });
            Insert("Card", new { RecordID = 12, CardType = (short)16, CompanyName = "Paper Supplies", CardIdentifier = "SUP001", IsVisible = true });
            Insert("Card", new { RecordID = 13, CardType = (short)17, Name = "Smith", Name2 = "Jane", CardIdentifier = "EMP001", IsIndividual = true });
            // Address index 1 of card 11 fills Address1Postcode; cards without an address are
            // expected to export an empty string there.
            Insert("Address", new { RecordID = 1, Street = "1 Main St", City = "Perth", PostalCode = "6000" });
            Insert("CardAddress", new { RecordID = 1, CardRecordId = 11, AddressIndex = 1, AddressRecordId = 1 });
            // List type 1 at index 0 feeds CustomList1. Cards without a value are expected to
            // export null there, not an empty string.
            Insert("CustomList", new { RecordID = 1, ListType = 1, ListIndex = 0 });
            Insert("CustomListValue", new { RecordID = 1, CustomListRecordId = 1, Value = "Wholesale" });
            Insert("CardCustomListValue", new { RecordID = 1, CardRecordId = 11, CustomListValueId = 1 });
            // Tag A is on cards 11 and 13 and tag B is on card 12, so no card carries both tags.
            Insert("Tag", new { RecordID = 1, Tag = "A" });
            Insert("Tag", new { RecordID = 2, Tag = "B" });
            Insert("CardTagMapping", new { RecordID = 1, CardId = 11, TagId = 1 });
            Insert("CardTagMapping", new { RecordID = 2, CardId = 12, TagId = 2 });
            Insert("CardTagMapping", new { RecordID = 3, CardId = 13, TagId = 1 });

            Insert("Activity", new { RecordID = 1, Identifier = "CONSULT", Name = "Consulting", IsVisible = true });
            // SLIP01 is dated 9/1 with units 2 and a customer; SLIP02 is dated 9/15 with units 3.5
            // and no customer. The slip export is expected to give the company name "Paper
            // Supplies" as the last name when the provider card has no personal name.
            Insert("ActivitySlip", new { RecordID = 1, Identifier = "SLIP01", ProviderCardId = 13, CustomerId = 11, ActivityId = 1, Date = new DateTime(2025, 9, 1), UnitCount = 2m, Rate = 90m });
            Insert("ActivitySlip", new { RecordID = 2, Identifier = "SLIP02", ProviderCardId = 12, ActivityId = 1, Date = new DateTime(2025, 9, 15), UnitCount = 3.5m, Rate = 90m });
            Insert("Item", new { RecordID = 1, ItemNumber = "WIDGET", ItemName = "Widget" });

            // Spend money (4), receive money (5), sale (6), bill (7) and inventory adjustment (10).
            Event(101, 4, new DateTime(2025, 9, 2), "CHQ100", 12, (4, null, 200m, "Office rent"), (4, null, 100m, "Storage rent"));
            Event(102, 5, new DateTime(2025, 9, 3), "DEP001", 11, (3, null, 450m, "Counter sales"), (3, null, 50m, "Online sales"));
            Event(103, 6, new DateTime(2025, 9, 4), "00000001", 11, (3, null, 400m, "Consulting work"));
            Event(104, 7, new DateTime(2025, 9, 5), "00000011", 12, (4, null, 100m, "Paper"));
            // The inventory adjustment has no card and posts both lines against item 1.
            Event(105, 10, new DateTime(2025, 9, 6), "IJ0001", null, (4, 1, -10m, "Damaged"), (4, 1, 5m, "Found"));
            // The Event helper sets no totals, so they are filled in here. An applied amount of 0
            // out of 440 leaves the sale in the "Open" register, and "Closed" finds no sale.
            Fixture.Execute("UPDATE \"BusinessEvent\" SET \"CachedAmount\" = 400, \"CachedTaxAmount\" = 40, \"AppliedAmount\" = 0 WHERE \"RecordID\" = 103");
            // Applying 110, the full 100 + 10, with a closed date puts the bill in the "Closed"
            // register, and "Open" finds no purchase.
            Fixture.Execute("UPDATE \"BusinessEvent\" SET \"CachedAmount\" = 100, \"CachedTaxAmount\" = 10, \"AppliedAmount\" = 110, \"CachedDateClosed\" = '2025-09-20' WHERE \"RecordID\" = 104");
            // Layout 3 on the sale is the one selected by "Service", and layout 4 on the bill is
            // the one selected by "Miscellaneous".
            Insert("EventProperty", new { RecordID = 1, Type = 1, Name = "Layout", ValueInt = 3, BusinessEventId = 103 });
            Insert("EventProperty", new { RecordID = 2, Type = 1, Name = "Layout", ValueInt = 4, BusinessEventId = 104 });
            // The order's allocated 50 is expected back as its AppliedAmount, and its date of 9/7
            // is the upper bound of the order date filter in the sales test.
            Insert("SaleOrder", new { RecordID = 201, DateOccurred = new DateTime(2025, 9, 7), Description = "00000002", CardId = 11, CachedAmount = 150m, CachedTaxAmount = 15m, AllocatedAmount = 50m });
            Insert("SaleOrderLine", new { RecordID = 2001, Type = 1, ParentSaleOrderId = 201, LineNumber = 1, AccountId = 3, Amount = 150m });
            // The negative totals make this quote the only sale that "Credit" selects. Likewise
            // the negative purchase quote 501 is the only purchase that "Debit" selects.
            Insert("SaleQuote", new { RecordID = 301, DateOccurred = new DateTime(2025, 9, 8), Description = "00000003", CardId = 11, CachedAmount = -20m, CachedTaxAmount = -2m });
            // The quote is of the service layout (3), entered tax inclusive, with a taxed freight line.
            Insert("TaxCode", new { RecordID = 1, Code = "GST", Rate = 10.0 });
            // Tax -2 on the quote line and 1.5 on the freight line come back as EffectiveTaxAmount
            // and FreightTaxAmount; the freight line's code id 1 comes back as FreightTaxCodeId.
            Insert("TaxTransaction", new { RecordID = 1, Date = new DateTime(2025, 9, 8), TaxCodeId = 1 });
            Insert("TaxTransactionComponent", new { RecordID = 1, Type = 1, TaxTransactionId = 1, TaxCodeId = 1, Amount = -2m });
            Insert("TaxTransaction", new { RecordID = 2, Date = new DateTime(2025, 9, 8), TaxCodeId = 1 });
            Insert("TaxTransactionComponent", new { RecordID = 2, Type = 1, TaxTransactionId = 2, TaxCodeId = 1, Amount = 1.5m });
            Insert("SaleQuoteLine", new { RecordID = 3001, Type = 4, ParentSaleQuoteId = 301, LineNumber = 1, AccountId = 3, Amount = -20m, TaxTransactionId = 1 });
            // The line of type 6 is exported as FreightAmount 15 on the quote's row and does not
            // add a row of its own, as the Single() call in the quote test requires.
            Insert("SaleQuoteLine", new { RecordID = 3002, Type = 6, ParentSaleQuoteId = 301, LineNumber = 2, Amount = 15m, TaxTransactionId = 2 });
            Insert("SaleQuoteProperty", new { RecordID = 1, Type = 1, Name = "Layout", ValueInt = 3, SaleQuoteId = 301 });
            Insert("SaleQuoteProperty", new { RecordID = 2, Type = 4, Name = "IsTaxInclusiveOnScreen", ValueBool = true, SaleQuoteId = 301 });
            Insert("PurchaseOrder", new { RecordID = 401, DateOccurred = new DateTime(2025, 9, 9), Description = "00000012", CardId = 12, CachedAmount = 60m, CachedTaxAmount = 6m });
            Insert("PurchaseOrderLine", new { RecordID = 4001, Type = 1, ParentPurchaseOrderId = 401, LineNumber = 1, AccountId = 4, Amount = 60m });
            Insert("PurchaseQuote", new { RecordID = 501, DateOccurred = new DateTime(2025, 9, 10), Description = "00000013", CardId = 12, CachedAmount = -30m, CachedTaxAmount = -3m });
            Insert("PurchaseQuoteLine", new { RecordID = 5001, Type = 1, ParentPurchaseQuoteId = 501, LineNumber = 1, AccountId = 4, Amount = -30m });

            // Journal 601 carries the spend money event 101 and journal 602 the receive money
            // event 102. The journal filters "Spend Money" and "Receipts" are expected to pick
            // them apart.
            Insert("JournalTransaction", new { RecordID = 601, JournalType = 3, Description = "Rent Sept", DateOccurred = new DateTime(2025, 9, 2), BusinessEventId = 101, EventIdentifier = "CHQ100", UserId = 1 });
            Insert("JournalLine", new { RecordID = 6001, JournalTransactionRecordId = 601, AccountRecordId = 4, Amount = 300m, IsCredit = false, Description = "Office" });
            Insert("JournalLine", new { RecordID = 6002, JournalTransactionRecordId = 601, AccountRecordId = 2, Amount = 300m, IsCredit = true, Description = "Rent Sept" });
            Insert("JournalTransaction", new { RecordID = 602, JournalType = 2, Description = "Cash sales", DateOccurred = new DateTime(2025, 9, 3), BusinessEventId = 102, EventIdentifier = "DEP001", UserId = 1 });
            // "Cash sales" repeats the transaction description and is blanked, while "Counter and
            // online" is kept.
            Insert("JournalLine", new { RecordID = 6003, JournalTransactionRecordId = 602, AccountRecordId = 2, Amount = 500m, IsCredit = false, Description = "Cash sales" });
            Insert("JournalLine", new { RecordID = 6004, JournalTransactionRecordId = 602, AccountRecordId = 3, Amount = 500m, IsCredit = true, Description = "Counter and online" });
        }

        public CompanyFileFixture Fixture { get; }

        /// <summary>
        /// Each call builds a new service of the requested type from the application of the
        /// fixture's company file.
        /// </summary>
        public T Service<T>() where T : class => Fixture.CompanyFile.Application.CreateService<T>(Fixture.CompanyFile);

        /// <summary>
        /// Disposing the fixture drops the whole database.
        /// </summary>
        public void Dispose() => Fixture.Dispose();

        private void Insert(string table, object row) => TestRows.Insert(Fixture, table, row);

        /// <summary>
        /// Every event posts to account 2, the cheque account, and gets the memo "Memo" followed by
        /// its number.
        /// </summary>
        private void Event(int id, int type, DateTime date, string number, int? cardId, params (int Account, int? Item, decimal Amount, string Description)[] lines)
        {
            Insert("BusinessEvent", new { RecordID = id, Type = type, DateOccurred = date, Description = number, Memo = "Memo " + number, AccountId = (int?)2, CardId = cardId });
            for (var i = 0; i < lines.Length; i++)
            {
                Insert("BusinessEventLine", new { RecordID = id * 10 + i, Type = 1, LineNumber = i + 1, ParentBusinessEventId = id, AccountId = lines[i].Account, ItemId = lines[i].Item, Amount = lines[i].Amount, UnitCount = 1m, Description = lines[i].Description });
            }
        }
    }

    /// <summary>
    /// All tests share one ExportsCompanyFile, so rows added by any test remain visible to the
    /// others.
    /// </summary>
    public class ExportsPartTests : IClassFixture<ExportsCompanyFile>
    {
        private readonly ExportsCompanyFile _file;

        public ExportsPartTests(ExportsCompanyFile file)
        {
            _file = file;
        }

        [Fact]
        public void EachExportReturnsTheRowsInserted()
        {
            var accounts = _file.Service<IAccountPresentationExportService>().GetAllItems().ToList();
            // Expected in identifier order. Only 1-1100 has a parent record id, and the header
            // flag is exported as "H" or "D".
            Assert.Equal(new[] { ("1-0000", "H", (int?)null), ("1-1100", "D", (int?)1), ("4-1000", "D", null), ("6-1000", "H", null) }, accounts.Select(a => (a.AccountNumber, a.IsHeader, a.ParentAccountRecordId)));

            var budgets = _file.Service<IAccountBudgetPresentationExportService>().GetAllItems().ToList();
            Assert.Equal(new[] { ("4-1000", 1, 500m), ("4-1000", 7, 250m) }, budgets.Select(b => (b.AccountNumber, b.PeriodNumber, b.Amount)));

            var slips = _file.Service<IActivitySlipPresentationExportService>().GetAllItems().ToList();
            // The customer name of the second slip is null because that slip has no customer card.
            Assert.Equal(new[] { ("SLIP01", "Smith", "Acme Pty Ltd", 2m), ("SLIP02", "Paper Supplies", null, 3.5m) }, slips.Select(s => (s.SlipId, s.EmployeeLastName, s.CustomerName, s.Units)));

            var cards = _file.Service<ICardPresentationExportService>().GetAllItems().ToList();
            Assert.Equal(new[] { ("CUS001", "15", "6000", "Wholesale"), ("EMP001", "17", "", null), ("SUP001", "16", "", null) }, cards.Select(c => (c.CardIdentifier, c.CardType, c.Address1Postcode, c.CustomList1)));

            var payments = _file.Service<ICashPaymentPresentationExportService>().GetAllItems().ToList();
            // Each of the two lines of CHQ100 is its own row, with the bank account as AccountId
            // and the line's account as the allocation.
            Assert.Equal(new[] { ("CHQ100", "11100", "61000", 200m), ("CHQ100", "11100", "61000", 100m) }, payments.Select(p => (p.PaymentNumber, p.AccountId, p.AllocationAccountId, p.Amount)));

            var receipts = _file.Service<ICashReceiptPresentationExportService>().GetAllItems().ToList();
            // The card name comes from event 102's card 11.
            Assert.Equal(new[] { ("DEP001", "Acme Pty Ltd", "41000", 450m), ("DEP001", "Acme Pty Ltd", "41000", 50m) }, receipts.Select(r => (r.ReceiptNumber, r.CardName, r.AllocationAccountId, r.Amount)));

            var adjustments = _file.Service<IInventoryAdjustmentPresentationExportService>().GetAllItems().ToList();
            Assert.Equal(new[] { ("IJ0001", "WIDGET", "61000", -10m), ("IJ0001", "WIDGET", "61000", 5m) }, adjustments.Select(a => (a.JournalNumber, a.ItemNumber, a.AccountId, a.Amount)));

            var purchases = _file.Service<IPurchasePresentationExportService>().GetAllItems().ToList();
            // Status letters come from the kind of record: bill "B", order "O", quote "Q".
            Assert.Equal(new[] { ("00000011", "B", "61000", 100m), ("00000012", "O", "61000", 60m), ("00000013", "Q", "61000", -30m) }, purchases.Select(p => (p.PurchaseNumber, p.PurchaseStatus, p.AccountId, p.Amount)));

            var sales = _file.Service<ISalePresentationExportService>().GetAllItems().ToList();
            // Invoice "I", order "O" and quote "Q"; only the order has an applied amount, taken
            // from its allocated 50.
            Assert.Equal(new[] { ("00000001", "I", "41000", 400m, 0m), ("00000002", "O", "41000", 150m, 50m), ("00000003", "Q", "41000", -20m, 0m) }, sales.Select(s => (s.SaleNumber, s.SaleStatus, s.AccountId, s.Amount, s.AppliedAmount)));

            var journals = _file.Service<ITransactionJournalPresentationExportService>().GetAllItems().ToList();
            // IsCredit is exported as "Y" or "N". SourceJournal is expected to be 4 for CHQ100's
            // lines and 5 for DEP001's.
            Assert.Equal(new[] { ("CHQ100", "6-1000", "N", (int?)4), ("CHQ100", "1-1100", "Y", 4), ("DEP001", "1-1100", "N", 5), ("DEP001", "4-1000", "Y", 5) }, journals.Select(j => (j.EventId, j.AccountId, j.IsCredit, j.SourceJournal)));
        }

        [Fact]
        public void AccountBalancesFollowThePeriod13OptionWithCreditsPositiveAndHeadersSummed()
        {
            var service = _file.Service<IAccountPresentationExportService>();
            // Take(3) keeps 1-0000, 1-1100 and 4-1000, in the same order as the full account
            // export.
            decimal[] Balances(ThirteenPeriodOptions option) => service.GetItems(new object[] { new DateTime(2025, 9, 30), option }).Take(3).Select(a => a.CurrentBalance).ToArray();

            // Header 1-0000 repeats its only child's balance, and the sales account shows 700 as
            // positive.
            Assert.Equal(new[] { 1000m, 1000m, 700m }, Balances(ThirteenPeriodOptions.None));
            // Including the thirteenth period adds its 50 to the 1000: 1050 on the bank account
            // and the same on its header.
            Assert.Equal(new[] { 1050m, 1050m, 700m }, Balances(ThirteenPeriodOptions.IncludeThirteenthPeriod));
            // Only the thirteenth period leaves 50 on the bank account and 0 on sales, which has
            // no thirteenth-period activity.
            Assert.Equal(new[] { 50m, 50m, 0m }, Balances(ThirteenPeriodOptions.OnlyThirteenthPeriod));
        }

        [Fact]
        public void CardsAreSelectedByTypeTagsPostcodeAndCustomList()
        {
            var service = _file.Service<ICardPresentationExportService>();
            // The positions are card type, tag, postcode and custom list value.
            string[] Cards(params object[] criterias) => service.GetItems(criterias).Select(c => c.CardIdentifier).ToArray();

            Assert.Equal(new[] { "SUP001" }, Cards("Supplier"));
            // With the type skipped, tag A selects the two cards that carry it.
            Assert.Equal(new[] { "CUS001", "EMP001" }, Cards("N/A", "A"));
            // The partial postcode 600 still selects the card whose postcode is 6000.
            Assert.Equal(new[] { "CUS001" }, Cards("N/A", "N/A", "600"));
            Assert.Equal(new[] { "CUS001" }, Cards("N/A", "N/A", "N/A", "Wholesale"));
        }

        [Fact]
        public void AnItemTakesItsPriceBreaksFromTheMatrixOfItsSellingDetails()
        {
            // The export needs the three item custom lists.
            for (var index = 0; index < 3; index++)
            {
                // Record ids 21 to 23 keep clear of the custom list inserted by the constructor.
                TestRows.Insert(_file.Fixture, "CustomList", new { RecordID = 21 + index, ListType = 20, ListIndex = index });
            }

            // The selling details' id (7) is not the item's (1); six price levels make one break.
            TestRows.Insert(_file.Fixture, "SoldItem", new { RecordID = 7, ItemId = 1, BaseSellingPrice = 12m });
            // Level n is priced at 12 - n for 10 units, so level 1 (A) is 11 and level 6 (F) is 6.
            for (var level = 1; level <= 6; level++)
            {
                TestRows.Insert(_file.Fixture, "SoldItemPriceMatrixLine", new { RecordID = level, SoldItemId = 7, PriceLevelId = level, Quantity = 10.0, PriceForQuantity = 12m - level });
            }

            var widget = _file.Service<IItemPresentationExportService>().GetAllItems().Single();
            Assert.Equal(((double?)10.0, (decimal?)11m, (decimal?)6m), (widget.QuantityBreak1, widget.PriceLevelABreak1, widget.PriceLevelFBreak1));
        }

        [Fact]
        public void PurchasesAreSelectedByStatusAndLayout()
        {
            var service = _file.Service<IPurchasePresentationExportService>();
            // The positions are register, layout, tag, from date and to date.
            string[] Purchases(params object[] criterias) => service.GetItems(criterias).Select(p => p.PurchaseNumber).ToArray();

            // The only bill is fully applied and closed, so "Open" finds nothing.
            Assert.Empty(Purchases("Open"));
            Assert.Equal(new[] { "00000011" }, Purchases("Closed"));
            Assert.Equal(new[] { "00000013" }, Purchases("Debit"));
            Assert.Equal(new[] { "00000011" }, Purchases("All Purchases", "Miscellaneous"));
            // A single-day range on 9/9 with tag B finds the order of supplier 12, which carries
            // B.
            Assert.Equal(new[] { "00000012" }, Purchases("Orders", "N/A", "B", "2025-09-09", "2025-09-09"));
        }

        [Fact]
        public void SalesAreSelectedByRegisterLayoutAndCardTags()
        {
            var service = _file.Service<ISalePresentationExportService>();
            // Same positions as the purchase filter: register, layout, tag, from date and to date.
            string[] Sales(params object[] criterias) => service.GetItems(criterias).Select(s => s.SaleNumber).ToArray();

            Assert.Equal(new[] { "00000001" }, Sales("Open"));
            Assert.Empty(Sales("Closed"));
            Assert.Equal(new[] { "00000003" }, Sales("Credit"));
            Assert.Equal(new[] { "00000001" }, Sales("All Invoices", "Service"));
            // All three sales belong to card 11, which carries tag A, so B finds none of them.
            Assert.Equal(new[] { "00000001", "00000002", "00000003" }, Sales("All Sales", "N/A", "A"));
            Assert.Empty(Sales("All Sales", "N/A", "B"));
            // Orders dated from 9/5 to 9/7 include the 9/7 order, so the upper bound is inclusive.
            Assert.Equal(new[] { "00000002" }, Sales("Orders", "N/A", "N/A", "2025-09-05", "2025-09-07"));
            // The quote's layout property 3 lets it join the invoice under "Service".
            Assert.Equal(new[] { "00000001", "00000003" }, Sales("All Sales", "Service"));
        }

        [Fact]
        public void AQuoteLineTakesItsLayoutTaxInclusiveFlagTaxAndFreightFromTheQuote()
        {
            // "Quotes" is expected to give exactly one row, though the quote has two lines.
            var quote = _file.Service<ISalePresentationExportService>().GetItems(new object[] { "Quotes" }).Single();

            // A non-inventory line of a service layout quote keeps its kind and has no item.
            Assert.Equal((4, "", "X", -2m, 15m, 1.5m, 1), (quote.SaleLayout, quote.ActivityId, quote.Inclusive, quote.EffectiveTaxAmount, quote.FreightAmount, quote.FreightTaxAmount, quote.FreightTaxCodeId));
        }

        [Fact]
        public void TransactionJournalsAreSelectedByJournalAndBlankDescriptionsThatRepeatTheMemoOrSitOnHeaders()
        {
            var service = _file.Service<ITransactionJournalPresentationExportService>();

            // Both bounds are dates within September, and the third position picks the spend money
            // journal.
            var spend = service.GetItems(new object[] { "2025-09-01", "2025-09-30", "Spend Money" }).ToList();
            // The expense line sits on a header account, and the bank line repeats the memo.
            Assert.Equal(new[] { ("6-1000", ""), ("1-1100", "") }, spend.Select(j => (j.AccountId, j.Description)));

            // Null bounds leave the dates unfiltered.
            var receipts = service.GetItems(new object[] { null, null, "Receipts" }).ToList();
            Assert.Equal(new[] { ("1-1100", ""), ("4-1000", "Counter and online") }, receipts.Select(j => (j.AccountId, j.Description)));

            // The spend journal is dated 9/2, before this lower bound, so nothing is returned.
            Assert.Empty(service.GetItems(new object[] { "2025-09-03", "2025-09-30", "Spend Money" }));
            // With no journal position, both transactions' two lines each are returned, four in
            // all.
            Assert.Equal(4, service.GetItems(new object[] { "2025-09-02", "2025-09-03" }).Count());
        }

        [Fact]
        public void DatedExportsKeepBothBoundsAndSlipsNeedEveryTag()
        {
            // The range keeps SLIP02 on its 9/15 upper bound and drops SLIP01, dated 9/1 before
            // it.
            Assert.Equal(new[] { "SLIP02" }, _file.Service<IActivitySlipPresentationExportService>().GetItems(new object[] { "2025-09-02", "2025-09-15", "N/A" }).Select(s => s.SlipId));
            // "AB" asks for tags A and B together, and no card carries both.
            Assert.Empty(_file.Service<IActivitySlipPresentationExportService>().GetItems(new object[] { null, null, "AB" }));
            Assert.Equal(2, _file.Service<ICashPaymentPresentationExportService>().GetItems(new object[] { "2025-09-02", "2025-09-02" }).Count());
            // With only a start date of 9/4, the receipt dated 9/3 falls outside.
            Assert.Empty(_file.Service<ICashReceiptPresentationExportService>().GetItems(new object[] { "2025-09-04" }));
            // A single-day range on 9/6 returns both lines of the adjustment.
            Assert.Equal(2, _file.Service<IInventoryAdjustmentPresentationExportService>().GetItems(new object[] { "2025-09-06", "2025-09-06" }).Count());
        }
    }
}
