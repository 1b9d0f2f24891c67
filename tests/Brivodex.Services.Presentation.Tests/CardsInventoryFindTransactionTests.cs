/*
 * Runs the card search, inventory, time billing, card file and card report services against one
 * company file that the nested Rows fixture fills with SQL before the first test. Each test asks
 * the host's Application for a service bound to that file, calls it, and compares the returned
 * ids, identifiers or amounts with values worked out from the seeded rows. The refund test deletes
 * its rows in a finally block so the other tests still see the seeded transactions. The inventory
 * transaction added by the new-item test stays in place.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// The cards, inventory, time billing and find-transaction part: its services built through the
    /// host, on rows inserted into a fresh company file.
    /// </summary>
    public class CardsInventoryFindTransactionTests : IClassFixture<CardsInventoryFindTransactionTests.Rows>
    {
        /// <summary>
        /// xUnit builds one Rows for the whole class and passes that same object to every test
        /// instance, so rows a test adds stay visible to the tests that run after it unless that
        /// test deletes them.
        /// </summary>
        private readonly Rows _rows;

        public CardsInventoryFindTransactionTests(Rows rows)
        {
            _rows = rows;
        }

        /// <summary>
        /// Read anew on each use through CreateService for this company file, so no service
        /// instance is kept in a field between calls.
        /// </summary>
        private IPresentationFindTransactionService FindTransactionService =>
            _rows.CompanyFile.Application.CreateService<IPresentationFindTransactionService>(_rows.CompanyFile);

        /// <summary>
        /// Runs the card search with only the named filters set and reduces the result to the
        /// sorted, distinct business event ids, so assertions compare which transactions matched
        /// rather than how many debit and credit rows each gave. The two nulls after journal are
        /// left unset by every caller here, and period 13 entries are included unless a test asks
        /// otherwise.
        /// </summary>
        private int[] Find(int? cardId = null, DateTime? dateFrom = null, DateTime? dateTo = null, SourceJournalType? journal = null,
            decimal? amountFrom = null, decimal? amountTo = null, string memo = null, Period13Options period13 = Period13Options.IncludePeriod13)
        {
            // Cast throws if the search yields a row of any other type, which fails the test;
            // Distinct folds the several rows of one transaction into one id, and OrderBy makes
            // the comparison independent of the service's row order.
            return FindTransactionService.FindTransactionsByCard(cardId, dateFrom, dateTo, journal, null, null, amountFrom, amountTo, memo, period13)
                .Cast<FindTransactionDebitCredit>()
                .Select(t => t.BusinessEventId.Value)
                .Distinct()
                .OrderBy(id => id)
                .ToArray();
        }

        [Fact]
        public void FindsTheTransactionsOfACardWithTheirDebitsAndCredits()
        {
            // Card 1 owns sales 1 and 3, and sale 3 is kept because period 13 entries are
            // included. Each sale is expected as two debit rows on account 1-1200: its line amount
            // (100, 40) and then its cached tax amount (10, 4).
            var found = FindTransactionService.FindTransactionsByCard(1, null, null, null, null, null, null, null, null, Period13Options.IncludePeriod13)
                .Cast<FindTransactionDebitCredit>()
                .Select(t => (t.BusinessEventId.Value, t.EventIdentifier, t.Debit, t.Credit, t.AccountIdentifier))
                .ToArray();

            // Array equality in Assert.Equal is positional, so this also fixes the row order:
            // within a sale the line amount comes before the tax amount, and sale 1 comes before
            // sale 3.
            Assert.Equal(new[]
            {
                (1, "00000001", 100m, 0m, "1-1200"),
                (1, "00000001", 10m, 0m, "1-1200"),
                (3, "00000003", 40m, 0m, "1-1200"),
                (3, "00000003", 4m, 0m, "1-1200")
            }, found);
        }

        [Fact]
        public void ThePurchaseOfASupplierIsFoundAsCredits()
        {
            // Supplier card 3 has only purchase 4; its line amount 80 and cached tax amount 8 are
            // expected as credits with IsCredit set.
            var found = FindTransactionService.FindTransactionsByCard(3, null, null, null, null, null, null, null, null, Period13Options.IncludePeriod13)
                .Cast<FindTransactionDebitCredit>()
                .Select(t => (t.BusinessEventId.Value, t.Credit, t.IsCredit))
                .ToArray();

            Assert.Equal(new[] { (4, 80m, true), (4, 8m, true) }, found);
        }

        [Fact]
        public void ALineWithoutAnAccountIsFoundWithNoAccount()
        {
            _rows.Execute(@"
INSERT INTO ""BusinessEvent"" (""RecordID"",""Type"",""DateOccurred"",""Description"",""Memo"",""DateOccurredIs13Period"",""IsEditable"",""IsDeletable"",""IsSystem"",""IsExcludedFromReportablePayments"",""LastModified"",""AccountId"",""CardId"",""CachedAmount"",""CachedTaxAmount"",""AppliedAmount"") VALUES
 (6,12,'2024-05-20','00000006','Refund; Acme',false,true,true,false,false,now(),NULL,1,15,0,0);
INSERT INTO ""BusinessEventLine"" (""RecordID"",""Type"",""AccountId"",""Amount"",""LineNumber"",""ParentBusinessEventId"",""Description"") VALUES (7,45,NULL,15,1,6,'refund');
INSERT INTO ""JournalTransaction"" (""RecordID"",""JournalType"",""Description"",""Is13Period"",""DateOccurred"",""BusinessEventId"",""Status"",""EventIdentifier"",""UserId"",""SessionId"",""AuditDateOccurred"",""AuditOperationType"",""LastModified"") VALUES
 (6,3,'Refund; Acme',false,'2024-05-20',6,0,'00000006',1,'00000000-0000-0000-0000-000000000001',now(),0,now());");
            try
            {
                // Single fails if the search returns no row or several rows for event 6.
                var refund = FindTransactionService.FindTransactionsByCard(1, null, null, null, null, null, null, null, null, Period13Options.IncludePeriod13)
                    .Cast<FindTransactionDebitCredit>()
                    .Single(t => t.BusinessEventId == 6);
                // The line amount 15 is expected as a debit, with account type 0 and a null
                // account identifier instead of the line being left out.
                Assert.Equal((15m, 0m, (short)0, (string)null), (refund.Debit, refund.Credit, refund.AccountType, refund.AccountIdentifier));
            }
            finally
            {
                // Runs even when the assertions fail, so the shared file returns to the five
                // transactions that Find() and the card 1 test count.
                _rows.Execute(@"DELETE FROM ""JournalTransaction"" WHERE ""RecordID"" = 6; DELETE FROM ""BusinessEventLine"" WHERE ""RecordID"" = 7; DELETE FROM ""BusinessEvent"" WHERE ""RecordID"" = 6;");
            }
        }

        [Fact]
        public void WhereClauseNarrowsByCardDatesJournalAndMemo()
        {
            // With no filter, all five seeded transactions match.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Find());
            // Card 3 owns only purchase 4.
            Assert.Equal(new[] { 4 }, Find(cardId: 3));
            // Events 1 and 4 are dated before dateFrom, which leaves sales 2, 3 and 5.
            Assert.Equal(new[] { 2, 3, 5 }, Find(dateFrom: new DateTime(2024, 4, 1)));
            // The mirror of the previous line: only events 1 and 4 are dated on or before dateTo.
            Assert.Equal(new[] { 1, 4 }, Find(dateTo: new DateTime(2024, 3, 31)));
            // Event 4 is the only transaction seeded with a journal type different from the four
            // sales.
            Assert.Equal(new[] { 4 }, Find(journal: SourceJournalType.Purchase));
            // Event 2 is the only one with that word, and it has the word in both its memo and its
            // line description.
            Assert.Equal(new[] { 2 }, Find(memo: "consulting"));
            // Filters combine: card 3's only event, 4, is dated before dateFrom, so nothing
            // remains.
            Assert.Empty(Find(cardId: 3, dateFrom: new DateTime(2024, 4, 1)));
        }

        [Fact]
        public void Period13OptionsKeepTheOrdinaryOrTheYearEndEntries()
        {
            // Event 3 is the only row flagged Is13Period, so dropping period 13 leaves the other
            // four.
            Assert.Equal(new[] { 1, 2, 4, 5 }, Find(period13: Period13Options.NoPeriod13Entries));
            // Keeping only period 13 leaves event 3 alone.
            Assert.Equal(new[] { 3 }, Find(period13: Period13Options.OnlyPeriod13Entries));
        }

        [Fact]
        public void AmountRangeTestsLineAmountsInWhereAndSummedAmountsInHaving()
        {
            // Lines are tested one by one (where): of the historical lines only 40 is in range.
            Assert.Equal(new[] { 3 }, Find(amountFrom: 35, amountTo: 45));
            // Financial lines are summed per transaction (having): 30 + 20 of sale 5 gives 50.
            Assert.Equal(new[] { 5 }, Find(amountFrom: 45, amountTo: 55));
            // Sale 5's line of 30 is in range on its own but is not matched, because financial
            // lines are compared only as the sum 50; no historical line (100, 250, 40, 80) falls
            // between 26 and 35.
            Assert.Empty(Find(amountFrom: 26, amountTo: 35));
            // Either bound alone leaves the other side open.
            Assert.Equal(new[] { 2 }, Find(amountFrom: 200));
            // Events 1, 3 and 4 are expected; of their rows, only the tax amounts 10, 4 and 8 from
            // the first two tests are that small.
            Assert.Equal(new[] { 1, 3, 4 }, Find(amountTo: 10));
        }

        [Fact]
        public void ItemListTakesTheKindOfItemAndTheFiltersThatAreGiven()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationInventoryService>(_rows.CompanyFile);
            // Only item numbers are compared, and every expected array is in item number order, so
            // the service is expected to return items sorted that way.
            string[] Items(ItemType type, string description = null, string supplier = null, string supplierItemNo = null) =>
                service.GetItemList(type, description, supplier, supplierItemNo).Select(i => i.ItemNumber).ToArray();

            // All four items have a SoldItem row, so All and Sold give the same list.
            Assert.Equal(new[] { "G-200", "K-400", "S-300", "W-100" }, Items(ItemType.All));
            Assert.Equal(new[] { "G-200", "K-400", "S-300", "W-100" }, Items(ItemType.Sold));
            // Only items 1 and 2 have PurchasedItem rows.
            Assert.Equal(new[] { "G-200", "W-100" }, Items(ItemType.Purchased));
            // Items 1, 2 and 4 have InventoriedItem rows; item 3 has none.
            Assert.Equal(new[] { "G-200", "K-400", "W-100" }, Items(ItemType.Inventoried));
            // The combined kind gives the intersection of the two lists above.
            Assert.Equal(new[] { "G-200", "W-100" }, Items(ItemType.PurchasedAndInventoried));

            Assert.Equal(new[] { "W-100" }, Items(ItemType.All, description: "steel"));
            // The filter text is lower case while supplier card 3's company name is capitalised,
            // so the supplier match is expected to ignore case and match part of the name.
            Assert.Equal(new[] { "G-200", "W-100" }, Items(ItemType.All, supplier: "parts"));
            // The text matches part of item 2's supplier item number.
            Assert.Equal(new[] { "G-200" }, Items(ItemType.All, supplierItemNo: "G2"));
            // Given filters combine, so an item must match every one that is set.
            Assert.Equal(new[] { "G-200" }, Items(ItemType.All, description: "plastic", supplier: "parts"));
            Assert.Equal(new[] { "W-100" }, Items(ItemType.All, supplier: "parts", supplierItemNo: "W1"));
            // The description points to item 2 and the supplier item number points to item 1, so
            // no item meets both.
            Assert.Empty(Items(ItemType.All, description: "plastic", supplier: "parts", supplierItemNo: "W1"));
            // A quote in the text is taken as a character, not as the end of the SQL string.
            Assert.Empty(Items(ItemType.All, description: "o'clock"));
        }

        [Fact]
        public void NewItemsAreThoseWithNoInventoryTransaction()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationInventoryService>(_rows.CompanyFile);

            // Before any inventory transaction exists, both requested ids are returned as new.
            Assert.Equal(new[] { 1, 2 }, service.CheckNewItem(new[] { 1, 2 }.ToList()));
            // Once item 1 has an inventory transaction it is no longer new; the row is not deleted
            // afterwards.
            _rows.Execute("INSERT INTO \"InventoryTransaction\" (\"RecordID\",\"TransactionDate\",\"Quantity\",\"UnitAmount\",\"InventoryPoolId\",\"ItemId\",\"Type\",\"AdjustmentType\") VALUES (1,'2024-03-01',5,10,1,1,0,0)");
            Assert.Equal(new[] { 2 }, service.CheckNewItem(new[] { 1, 2 }.ToList()));
        }

        [Fact]
        public void ActivitySlipsAreCompletedWhenNothingIsLeftToBillElseInProgress()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationTimeBillingService>(_rows.CompanyFile);

            // Slip 1 is billed in full; slips 2 (nothing billed) and 3 (half billed) are not; slip 5
            // is of an activity that is not charged and is in neither list.
            Assert.Equal(new[] { 1 }, service.GetCompletedActivitySlipSummary(1, 4, 1).Select(s => s.Id));
            // Slip 2 has 1.5 units and none billed, and slip 3 has 40 units with 20 billed (30 of
            // 60 at rate 1.50), so both still have something left. The arguments 1, 4, 1 match the
            // customer, provider card and job that slips 1, 2, 3 and 5 share.
            Assert.Equal(new[] { 2, 3 }, service.GetWorkProgActivitySlipSummary(1, 4, 1).Select(s => s.Id));
            // An adjustment counts in what is left: 120 less 20 for slip 4.
            Assert.Equal(new[] { 100m }, service.GetWorkProgActivitySlipSummary(2, null, null, true, true).Select(s => s.Billable));
            // Without the "all" flags the job and the employee must match: slip 4 has no job.
            Assert.Equal(new[] { 4 }, service.GetWorkProgActivitySlipSummary(2, 4, null, false, false).Select(s => s.Id));
            // Slip 4 has no job, so asking for job 1 without the "all" flags leaves nothing for
            // customer 2.
            Assert.Empty(service.GetWorkProgActivitySlipSummary(2, 4, 1, false, false));
        }

        [Fact]
        public void CardFileListsTheCardsOfATypeAndReadsOneCard()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationCardFileService>(_rows.CompanyFile);

            // Cards 1 and 2 share a card type that card 3 and the employee card do not; the test
            // sorts the identifiers because the service's order is not compared.
            Assert.Equal(new[] { "CUS001", "CUS002" }, service.GetCardSummaries(VALNEVIK.Huxley.API.Entities.CardType.Customer).Select(c => c.Identifier).OrderBy(i => i));
            // Reads card 3 by its RecordID.
            Assert.Equal("SUP001", service.GetCard(3).Identifier);
            // Card 4 is seeded with card type 17.
            Assert.True(service.IsCardExistByType(17));
        }

        [Fact]
        public void CardsReportsListTheCardsOfATypeAndTheCardTransactions()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationCardsReportsService>(_rows.CompanyFile);

            // All three cards are asked for, but only cards 1 and 2 are of the customer type.
            Assert.Equal(new[] { "CUS001", "CUS002" }, service.GetCardListSummaryByType(new[] { 1, 2, 3 }, null, null, VALNEVIK.Huxley.API.Entities.CardType.Customer).Select(c => c.CardIdentifier).OrderBy(i => i));
            // Of the five events, only 1 and 4 are dated inside this range; they are compared by
            // event identifier after sorting.
            Assert.Equal(new[] { "00000001", "P0000001" }, service.GetCardTransactions(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), null).Select(t => t.EventIdentifier).OrderBy(i => i));
        }

        [Fact]
        public void TimeBillingReportsListTheActivitiesAndTheSlipsOfADateRange()
        {
            var service = _rows.CompanyFile.Application.CreateService<IPresentationTimeBillingReportsService>(_rows.CompanyFile);

            // Sorted by identifier, the flags pair each activity's Chargeable and
            // UseDescriptionOnSales columns as seeded.
            Assert.Equal(new[] { ("ADMIN", false, false), ("CONSULT", true, true), ("TRAVEL", true, false) },
                service.GetActivityList().Cast<RptActivitySummary>().OrderBy(a => a.Identifier).Select(a => (a.Identifier, a.IsChargeable, a.UseDescriptionOnSales)));
            // Slips 1 and 2 fall in the two-day range, and slips 3 to 5 are dated after it.
            Assert.Equal(new[] { "S001", "S002" }, service.GetTimeBillingSummary(new DateTime(2024, 5, 1), new DateTime(2024, 5, 2)).Select(s => s.SlipID).OrderBy(i => i));
        }

        /// <summary>
        /// A fresh company file with three cards and five transactions: sales 1 to 3 (3 in period
        /// 13) and 5 (two financial lines) of customers, purchase 4 of a supplier; four items, two
        /// of them bought from the supplier; and five activity slips of an employee.
        /// </summary>
        public sealed class Rows : IDisposable
        {
            /// <summary>
            /// Created with the Rows object, so each test class that uses Rows starts from a new
            /// company file.
            /// </summary>
            private readonly CompanyFileFixture _fixture = new CompanyFileFixture();

            /// <summary>
            /// RecordIDs are given explicitly so tests can refer to them. Slip 1 is billed in full
            /// (2 units at 120 makes 240 already billed), and slip 4 carries an adjustment of -20
            /// on one unit at 120.
            /// </summary>
            public Rows()
            {
                _fixture.Execute(@"
INSERT INTO ""Account"" (""RecordID"",""ConversionOpeningBalance"",""ConversionOpeningBalanceForeign"",""AccountNumber"",""Identifier"",""LastCheckNumber"",""ChartLevel"",""AcctType"",""IsHeader"",""ReportSubtotal"",""ClassificationForStatementOfCashFlow"",""AccountName"",""IsVisible"",""SubAcctType"",""IsSystem"",""IsImmutable"",""PostingDisabled"",""DisplayInLocalCurrency"",""LastModified"") VALUES
 (1,0,0,11200,'1-1200',0,4,1,false,false,0,'Trade Debtors',true,0,false,false,false,false,now()),
 (2,0,0,22000,'2-2000',0,4,2,false,false,0,'Trade Creditors',true,0,false,false,false,false,now());
INSERT INTO ""Card"" (""RecordID"",""CardType"",""Name"",""Name2"",""CardIdentifier"",""IsVisible"",""IsIndividual"",""CompanyName"",""DisplayInLocalCurrency"",""Created"",""LastModified"") VALUES
 (1,15,NULL,NULL,'CUS001',true,false,'Acme Pty Ltd',false,now(),now()),
 (2,15,'Smith','Jo','CUS002',true,true,NULL,false,now(),now()),
 (3,16,NULL,NULL,'SUP001',true,false,'Parts Supply',false,now(),now());
INSERT INTO ""BusinessEvent"" (""RecordID"",""Type"",""DateOccurred"",""Description"",""Memo"",""DateOccurredIs13Period"",""IsEditable"",""IsDeletable"",""IsSystem"",""IsExcludedFromReportablePayments"",""LastModified"",""AccountId"",""CardId"",""CachedAmount"",""CachedTaxAmount"",""AppliedAmount"") VALUES
 (1,6,'2024-03-05','00000001','Sale; Acme widgets',false,true,true,false,false,now(),1,1,100,10,0),
 (2,6,'2024-04-10','00000002','Sale; Smith consulting',false,true,true,false,false,now(),1,2,250,25,0),
 (3,6,'2024-06-30','00000003','Sale; Acme year-end',true,true,true,false,false,now(),1,1,40,4,0),
 (4,7,'2024-03-20','P0000001','Purchase; Parts Supply',false,true,true,false,false,now(),2,3,80,8,0),
 (5,6,'2024-05-02','00000004','Sale; Smith hours',false,true,true,false,false,now(),1,2,50,0,0);
INSERT INTO ""BusinessEventLine"" (""RecordID"",""Type"",""AccountId"",""Amount"",""LineNumber"",""ParentBusinessEventId"",""Description"") VALUES
 (1,66,1,100,1,1,'widgets'),
 (2,66,1,250,1,2,'consulting'),
 (3,66,1,40,1,3,'year-end adjustment'),
 (4,67,2,80,1,4,'parts'),
 (5,17,1,30,1,5,'hours'),
 (6,17,1,20,2,5,'more hours');
INSERT INTO ""JournalTransaction"" (""RecordID"",""JournalType"",""Description"",""Is13Period"",""DateOccurred"",""BusinessEventId"",""Status"",""EventIdentifier"",""UserId"",""SessionId"",""AuditDateOccurred"",""AuditOperationType"",""LastModified"") VALUES
 (1,4,'Sale; Acme widgets',false,'2024-03-05',1,0,'00000001',1,'00000000-0000-0000-0000-000000000001',now(),0,now()),
 (2,4,'Sale; Smith consulting',false,'2024-04-10',2,0,'00000002',1,'00000000-0000-0000-0000-000000000001',now(),0,now()),
 (3,4,'Sale; Acme year-end',true,'2024-06-30',3,0,'00000003',1,'00000000-0000-0000-0000-000000000001',now(),0,now()),
 (4,5,'Purchase; Parts Supply',false,'2024-03-20',4,0,'P0000001',1,'00000000-0000-0000-0000-000000000001',now(),0,now()),
 (5,4,'Sale; Smith hours',false,'2024-05-02',5,0,'00000004',1,'00000000-0000-0000-0000-000000000001',now(),0,now());
INSERT INTO ""Item"" (""RecordID"",""ItemNumber"",""ItemName"",""ItemDescription"",""IsInactive"",""UseItemDescriptionOnSalesPurchases"",""LastModified"") VALUES
 (1,'W-100','Widget','Blue steel widget',false,false,now()),
 (2,'G-200','Gadget','Red plastic gadget',false,false,now()),
 (3,'S-300','Service call','On-site service hour',false,false,now()),
 (4,'K-400','Widget kit','Kit of two widgets',false,false,now());
INSERT INTO ""SoldItem"" (""RecordID"",""ItemId"",""BaseSellingPrice"",""SellingUnitOfMeasure"",""NumberItemsPerSellingUnit"",""CalcSalesTaxOn"",""IsInclusive"") VALUES
 (1,1,25.00,'each',1,0,false),(2,2,12.50,'each',1,0,false),(3,3,90.00,'hour',1,0,false),(4,4,45.00,'kit',1,0,false);
INSERT INTO ""PurchasedItem"" (""RecordID"",""ItemId"",""SupplierId"",""SupplierItemNumber"",""BuyingUnitOfMeasure"",""StandardCostTaxInclusive"",""StandardCost"",""NumberItemsPerBuyingUnit"",""LastPurchasedPrice"") VALUES
 (1,1,3,'PS-W1','box',false,10.00,10,9.50),(2,2,3,'PS-G2','box',false,5.00,5,4.80);
INSERT INTO ""InventoriedItem"" (""RecordID"",""ItemId"",""MinimumLevelForReinventoryAlert"",""CurrentValueOnHandForPurchases"",""QuantityOnHandForPurchases"",""LastPrice"") VALUES
 (1,1,20,150.00,15,9.50),(2,2,10,200.00,40,4.80),(4,4,5,0,0,0);
INSERT INTO ""Card"" (""RecordID"",""CardType"",""Name"",""Name2"",""CardIdentifier"",""IsVisible"",""IsIndividual"",""CompanyName"",""DisplayInLocalCurrency"",""Created"",""LastModified"") VALUES
 (4,17,'Nguyen','Lan','EMP001',true,true,NULL,false,now(),now());
INSERT INTO ""TaxCode"" (""RecordID"",""Rate"",""Threshold"",""TaxCodeType"",""Code"",""Description"",""IncludeInGstReturn"",""IsSystem"",""CollectedBehaviour"",""PayedBehaviour"",""LastModified"") VALUES (1,10,0,1,'GST','Goods and services tax',true,false,0,0,now());
INSERT INTO ""Activity"" (""RecordID"",""Identifier"",""Name"",""IsVisible"",""UseDescriptionOnSales"",""Chargeable"",""Rate"",""SoldTaxCodeId"",""UnitType"",""RateToUse"",""LastModified"") VALUES
 (1,'CONSULT','Consulting',true,true,true,120,1,0,0,now()),
 (2,'TRAVEL','Travel',true,false,true,1.50,1,1,0,now()),
 (3,'ADMIN','Admin',true,false,false,0,1,0,0,now());
INSERT INTO ""Job"" (""RecordID"",""OpenIncome"",""OpenCosts"",""OpenExpenses"",""PercentCompleted"",""CustomerCardId"",""IsTrackReimbursements"",""IsHeader"",""Identifier"",""IsActive"",""Name"",""CachedTotalBudget"",""CachedBudgetedAmountCompleted"",""LastModified"") VALUES
 (1,0,0,0,0,1,false,false,'J100',true,'Acme fit-out',0,0,now());
INSERT INTO ""ActivitySlip"" (""RecordID"",""ProviderCardId"",""Identifier"",""Date"",""CustomerId"",""ActivityId"",""UnitCount"",""Notes"",""AdjustmentCount"",""AlreadyBilledCount"",""Rate"",""AdjustmentAmount"",""AlreadyBilledAmount"",""JobId"",""HoursPaidAmount"",""PaidToEmployeeAmount"",""LastModified"") VALUES
 (1,4,'S001','2024-05-01',1,1,2,'Design review',0,2,120,0,240,1,0,0,now()),
 (2,4,'S002','2024-05-02',1,1,1.5,'Site visit',0,0,120,0,0,1,0,0,now()),
 (3,4,'S003','2024-05-03',1,2,40,'Kilometres',0,20,1.50,0,30,1,0,0,now()),
 (4,4,'S004','2024-05-03',2,1,1,'Phone advice',0,0,120,-20,0,NULL,0,0,now()),
 (5,4,'S005','2024-05-04',1,3,3,'Filing',0,0,0,0,0,1,0,0,now());");
            }

            /// <summary>
            /// The host's company file that tests pass to CreateService.
            /// </summary>
            public Host.HostCompanyFile CompanyFile => _fixture.CompanyFile;

            /// <summary>
            /// Runs raw SQL on the same file, so rows the tests add or delete are seen by the
            /// services.
            /// </summary>
            public void Execute(string sql) => _fixture.Execute(sql);

            /// <summary>
            /// xUnit calls this once, after the last test of the class, and it hands the company
            /// file fixture's cleanup to that fixture.
            /// </summary>
            public void Dispose()
            {
                _fixture.Dispose();
            }
        }
    }
}
