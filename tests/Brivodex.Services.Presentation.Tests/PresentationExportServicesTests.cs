using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class PresentationExportServicesTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public PresentationExportServicesTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ExportsTheJobsWithTheirFlagsCustomerAndParent()
        {
            var companyFile = _fixture.CompanyFile;
            var service = companyFile.Application.CreateService<IJobPresentationExportService>(companyFile);
            // This runs before the inserts, so the file has no jobs at first.
            Assert.Empty(service.GetAllItems());

            _fixture.Execute("INSERT INTO \"Card\" (\"RecordID\", \"CardType\", \"IsVisible\", \"IsIndividual\", \"DisplayInLocalCurrency\", \"Created\", \"LastModified\", \"Name\", \"Name2\") "
                + "VALUES (901, 1, true, true, false, @At, @At, 'Smith', 'Jane')", new { At = new DateTime(2026, 1, 1) });
            _fixture.Execute("INSERT INTO \"Job\" (\"RecordID\", \"OpenIncome\", \"OpenCosts\", \"OpenExpenses\", \"PercentCompleted\", \"IsTrackReimbursements\", \"IsHeader\", \"IsActive\", "
                + "\"CachedTotalBudget\", \"CachedBudgetedAmountCompleted\", \"LastModified\", \"Identifier\", \"Name\", \"CustomerCardId\", \"ParentPtr\") VALUES "
                + "(901, 0, 0, 0, 50, false, true, true, 0, 0, @At, 'J1', 'Header', NULL, NULL), "
                + "(902, 0, 0, 0, 40, true, false, false, 0, 0, @At, 'J2', 'Detail', 901, 901)", new { At = new DateTime(2026, 1, 1) });

            var jobs = service.GetAllItems().OrderBy(j => j.Identifier).ToList();
            Assert.Equal(new[] { "J1", "J2" }, jobs.Select(j => j.Identifier));
            // A header job exports no percent completed.
            Assert.Equal(("H", "N", 0d, (string)null), (jobs[0].IsHeader, jobs[0].IsInActive, jobs[0].PercentCompleted, jobs[0].ParentJobId));
            // IsActive false exports as IsInActive "Y". The customer exports as "Last, First", and
            // the parent as its identifier rather than its id.
            Assert.Equal(("D", "Y", "Y", 40d, "Smith, Jane", "J1"), (jobs[1].IsHeader, jobs[1].IsInActive, jobs[1].IsTrackingReimbursements, jobs[1].PercentCompleted, jobs[1].CustomerCardId, jobs[1].ParentJobId));
        }

        [Fact]
        public void ExportsTheTaxCodesWithTheirAccountCardAndConsolidatedChildren()
        {
            Insert("Account", new { RecordID = 911, Identifier = "2-1210", AccountName = "GST Collected", AcctType = (short)2, IsVisible = true });
            Insert("Card", new { RecordID = 911, CardType = (short)16, CompanyName = "Tax Office", IsVisible = true });
            Insert("TaxCode", new { RecordID = 911, Code = "GST", Rate = 10.0, TaxCodeType = (short)1, CardRecordId = 911, IncludeInGstReturn = true });
            Insert("TaxCode", new { RecordID = 912, Code = "GNR", Rate = 0.0, TaxCodeType = (short)5 });
            Insert("TaxCodeCollectedAccount", new { TaxCodeId = 911, AccountRecordId = 911 });
            Insert("ConsolidatedTaxCode", new { RecordID = 911, TaxCodeOwnerRecordId = 912, TaxCodeElementRecordId = 911 });

            var codes = Service<ITaxCodePresentationExportService>().GetAllItems().OrderBy(t => t.Code).ToList();
            // GNR owns the consolidated code, so it lists GST as its child. A code with no
            // collected account exports an empty string, while one with no children exports null.
            // The linked card shows its company name.
            Assert.Equal(new[] { ("GNR", 5, "", null, "N", "GST"), ("GST", 1, "2-1210", "Tax Office", "Y", (string)null) }, codes.Select(t => (t.Code, t.CodeType, t.CollectedAccountId, t.LinkedCardId, t.IncludeInGstReturn, t.Children)));
        }

        [Fact]
        public void ExportsTheItemsWithTheirAccountIdentifiersWithoutHyphens()
        {
            // Numeric account identifiers are what make the exports below drop the hyphen.
            Preferences();
            Insert("Account", new { RecordID = 921, Identifier = "4-1100", AccountName = "Item Sales", AcctType = (short)4, IsVisible = true });
            Insert("Account", new { RecordID = 922, Identifier = "1-1300", AccountName = "Inventory", AcctType = (short)1, IsVisible = true });
            Insert("Account", new { RecordID = 923, Identifier = "5-1000", AccountName = "Cost of Sales", AcctType = (short)5, IsVisible = true });
            for (var i = 0; i < 3; i++)
            {
                Insert("CustomList", new { RecordID = 921 + i, ListType = 20, ListIndex = i });
            }

            Insert("Item", new { RecordID = 921, ItemNumber = "BOLT", ItemName = "Bolt", IncomeAccountId = 921, AssetAccountId = 922, CostOfSalesAccountId = 923 });
            Insert("Item", new { RecordID = 922, ItemNumber = "NUT", ItemName = "Nut", IsInactive = true });

            var items = Service<IItemPresentationExportService>().GetAllItems().OrderBy(i => i.ItemNumber).ToList();
            // "4-1100" exports as "41100". An item with no accounts exports empty strings, not
            // null.
            Assert.Equal(new[] { ("BOLT", "N", "41100", "11300", "51000"), ("NUT", "Y", "", "", "") }, items.Select(i => (i.ItemNumber, i.IsInactive, i.IncomeAccountId, i.AssetAccountId, i.CostOfSalesAccountId)));
        }

        [Fact]
        public void ExportsEachCustomListValueWithItsListTypeAndIndex()
        {
            Insert("CustomList", new { RecordID = 931, ListType = 15, ListIndex = 1 });
            Insert("CustomListValue", new { RecordID = 931, CustomListRecordId = 931, Value = "Retail" });
            Insert("CustomListValue", new { RecordID = 932, CustomListRecordId = 931, Value = "Trade" });

            // The filter on list id is needed because other tests on the shared fixture add custom
            // lists too.
            var values = Service<ICustomListPresentationExportService>().GetAllItems().Where(c => c.CustomListId == 931).OrderBy(c => c.Value).ToList();
            // List type 15 exports as Customer, and the stored index 1 exports as 2.
            Assert.Equal(new[] { (CustomListType.Customer, 2, "Retail"), (CustomListType.Customer, 2, "Trade") }, values.Select(c => (c.Type, c.ListIndex, c.Value)));
        }

        [Fact]
        public void ExportsTheContactLogsWithTheirCardAndTags()
        {
            Insert("Card", new { RecordID = 941, CardType = (short)15, Name = "Brown", Name2 = "Tom", CardIdentifier = "CUS941", IsIndividual = true, IsVisible = true });
            Insert("Tag", new { RecordID = 941, Tag = "V" });
            Insert("CardTagMapping", new { RecordID = 941, CardId = 941, TagId = 941 });
            Insert("ContactLog", new { RecordID = 941, CardRecordId = 941, ContactName = "Tom", ContactDate = new DateTime(2026, 2, 3), ElapseTime = 15, Notes = "Called" });

            // Single holds only while no other test in this class adds a contact log.
            var log = Service<IContactLogPresentationExportService>().GetAllItems().Single();
            // The tags are joined from TagsList, so with one tag the result is just "V".
            Assert.Equal(("Brown", "Tom", "CUS941", new DateTime(2026, 2, 3), 15, "Called", "V"), (log.LastName, log.FirstName, log.CardIdentifier, log.ContactDate, log.ElapseTime, log.Notes, string.Concat(log.TagsList)));
        }

        [Fact]
        public void ExportsTheGeneralJournalLinesOnlyWithDebitsCreditsAndAccountsWithoutHyphens()
        {
            Preferences();
            Insert("Account", new { RecordID = 951, Identifier = "6-2000", AccountName = "Depreciation", AcctType = (short)6, IsVisible = true });
            Insert("Account", new { RecordID = 952, Identifier = "1-2100", AccountName = "Accumulated Depreciation", AcctType = (short)1, IsVisible = true });
            Insert("JournalTransaction", new { RecordID = 951, JournalType = 1, Description = "Depreciation", DateOccurred = new DateTime(2026, 3, 31), EventIdentifier = "GJ000001" });
            // JournalType 3 is not a general journal, so its line must not be exported.
            Insert("JournalTransaction", new { RecordID = 952, JournalType = 3, Description = "Not a general journal", DateOccurred = new DateTime(2026, 3, 31), EventIdentifier = "CHQ9" });
            Insert("JournalLine", new { RecordID = 9511, JournalTransactionRecordId = 951, AccountRecordId = 951, Amount = 120m, IsCredit = false, Description = "Year end" });
            Insert("JournalLine", new { RecordID = 9512, JournalTransactionRecordId = 951, AccountRecordId = 952, Amount = 120m, IsCredit = true });
            Insert("JournalLine", new { RecordID = 9521, JournalTransactionRecordId = 952, AccountRecordId = 951, Amount = 5m, IsCredit = false });

            var lines = Service<IGeneralJournalPresentationExportService>().GetAllItems().ToList();
            // The debit line exports its amount as DebitAmount with CreditAmount 0, and the credit
            // line the other way round. Memo is the transaction's description and AllocationMemo
            // the line's, null where none was given.
            Assert.Equal(new[] { ("GJ000001", "Depreciation", "62000", 120m, 0m, "Year end"), ("GJ000001", "Depreciation", "12100", 0m, 120m, null) }, lines.Select(l => (l.JournalNumber, l.Memo, l.AccountId, l.DebitAmount, l.CreditAmount, l.AllocationMemo)));
        }

        [Fact]
        public void ExportsTheTimesheetsWithTheirEmployeeCategoryAndCustomer()
        {
            Insert("Card", new { RecordID = 961, CardType = (short)17, Name = "Lee", Name2 = "Ann", CardIdentifier = "EMP961", IsIndividual = true, IsVisible = true });
            Insert("Card", new { RecordID = 962, CardType = (short)15, CompanyName = "Harbour Cafe", IsVisible = true });
            Insert("PayrollCategory", new { RecordID = 961, Type = 2, Description = "Base Hourly" });
            Insert("TimesheetEntry", new { RecordID = 961, EmployeeId = 961, HourlyWagesPayrollCategoryId = 961, CustomerId = 962, Date = new DateTime(2026, 4, 1), Hours = 7.5m, Notes = "Fit-out" });

            // Single holds only while this class adds no other timesheet entry.
            var entry = Service<ITimeSheetPresentationExportService>().GetAllItems().Single();
            Assert.Equal(("Lee", "Ann", "EMP961", new DateTime(2026, 4, 1), "Base Hourly", "Harbour Cafe", 7.5m, "Fit-out"), (entry.EmployeeLastName, entry.EmployeeFirstName, entry.EmployeeCardIdentifier, entry.Date, entry.PayrollCategory, entry.CustomerName, entry.Hours, entry.Notes));
        }

        [Fact]
        public void ExportsTheActivitiesWithTheirFlagsAndIncomeAccountWithoutHyphens()
        {
            Preferences();
            Insert("Account", new { RecordID = 971, Identifier = "4-3000", AccountName = "Services", AcctType = (short)4, IsVisible = true });
            Insert("Activity", new { RecordID = 971, Identifier = "DESIGN", Name = "Design", Chargeable = true, IsVisible = true, Rate = 120m, IncomeAccountId = 971 });
            // With no flags or rate set, ADMIN exports as not chargeable and inactive, with a null
            // rate and a null income account.
            Insert("Activity", new { RecordID = 972, Identifier = "ADMIN", Name = "Admin" });

            var activities = Service<IActivityPresentationExportService>().GetAllItems().ToList();
            // This is asserted unsorted, so ADMIN before DESIGN is the service's own order. Unlike
            // the items export, a missing income account is null here, not an empty string.
            Assert.Equal(new[] { ("ADMIN", "N", "Y", (decimal?)null, (string)null), ("DESIGN", "Y", "N", 120m, "43000") }, activities.Select(a => (a.ActivityId, a.IsChargeable, a.IsInactive, a.Rate, a.IncomeAccountId)));
        }

        private T Service<T>() where T : class => _fixture.CompanyFile.Application.CreateService<T>(_fixture.CompanyFile);

        private void Insert(string table, object row) => TestRows.Insert(_fixture, table, row);

        /// <summary>The one preferences row, with numeric account identifiers.</summary>
        private void Preferences()
        {
            // Several tests call this against the shared fixture, so the old row is deleted first.
            // That keeps exactly one row, with RecordID 1.
            _fixture.Execute("DELETE FROM \"CompanyPreferences\"");
            Insert("CompanyPreferences", new { RecordID = 1, UseAlphaAccountIdentifier = false });
        }
    }
}
