using System;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class PresentationLookupServiceTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public PresentationLookupServiceTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        private IPresentationLookupService Service =>
            _fixture.CompanyFile.Application.CreateService<IPresentationLookupService>(_fixture.CompanyFile);

        /// <summary>A change counter as the company file keeps it: eight bytes, most significant first.</summary>
        private static byte[] Ctr(long value)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return bytes;
        }

        [Fact]
        public void ListsAccountsWithTheirBalancesAndWhetherTheyArePostable()
        {
            Assert.Empty(Service.GetAllAccountLookups());

            const string account = "INSERT INTO \"Account\" (\"RecordID\", \"ChangeCtr\", \"Identifier\", \"AccountName\", \"AccountNumber\", \"AcctType\", \"SubAcctType\", \"IsHeader\", "
                + "\"PostingDisabled\", \"ConversionOpeningBalance\", \"ConversionOpeningBalanceForeign\", \"LastCheckNumber\", \"ChartLevel\", \"ReportSubtotal\", "
                + "\"ClassificationForStatementOfCashFlow\", \"IsVisible\", \"IsSystem\", \"IsImmutable\", \"DisplayInLocalCurrency\", \"LastModified\") "
                + "VALUES (@Id, @Ctr, @Identifier, @Name, @Number, 1, 1, @IsHeader, false, @Opening, 0, 0, 1, false, 0, true, false, false, false, now())";
            _fixture.Execute(account, new { Id = 1, Ctr = Ctr(1), Identifier = "1-0000", Name = "Assets", Number = 10000, IsHeader = true, Opening = 0m });
            _fixture.Execute(account, new { Id = 2, Ctr = Ctr(2), Identifier = "1-1100", Name = "Cheque Account", Number = 11100, IsHeader = false, Opening = 50m });
            _fixture.Execute("INSERT INTO \"AccountBalance\" (\"AccountId\", \"CurrentBalance\", \"CurrentBalanceForeign\") VALUES (2, 1250.75, 0)");

            var accounts = Service.GetAllAccountLookups().OrderBy(a => a.Id)
                .Select(a => (a.Id, a.Identifier, a.AccountName, a.IsHeader, a.IsPostable, a.CurrentBalance, a.OpeningBalance));
            Assert.Equal(new[] { (1, "1-0000", "Assets", true, false, 0m, 0m), (2, "1-1100", "Cheque Account", false, true, 1250.75m, 50m) }, accounts);
            Assert.Equal(new[] { 2 }, Service.GetPostableAccountLookups().Select(a => a.Id));
            Assert.Equal("Cheque Account", Service.GetAccountLookupById(2).AccountName);
        }

        [Fact]
        public void ListsCardsByTypeWithTheirBalanceAndTheCustomersTerms()
        {
            const string card = "INSERT INTO \"Card\" (\"RecordID\", \"ChangeCtr\", \"CardType\", \"CardIdentifier\", \"Name\", \"Name2\", \"CompanyName\", \"IsIndividual\", "
                + "\"IsVisible\", \"DisplayInLocalCurrency\", \"Created\", \"LastModified\") VALUES (@Id, @Ctr, @Type, @Identifier, @Name, @Name2, @Company, @IsIndividual, true, false, now(), now())";
            _fixture.Execute(card, new { Id = 101, Ctr = Ctr(1), Type = (short)CardType.Customer, Identifier = "CUS001", Name = (string)null, Name2 = (string)null, Company = "Acme Ltd", IsIndividual = false });
            _fixture.Execute(card, new { Id = 102, Ctr = Ctr(2), Type = (short)CardType.Supplier, Identifier = "SUP001", Name = "Smith", Name2 = "Jane", Company = (string)null, IsIndividual = true });
            _fixture.Execute("INSERT INTO \"CardBalanceAndHistory\" (\"CardId\", \"CurrentBalance\", \"CurrentBalanceForeign\", \"HistoryHighestTransactionAmount\", "
                + "\"HistoryHighestTransactionAmountForeign\", \"HistoryHighestBalance\", \"HistoryHighestBalanceForeign\", \"HistoryTotalNumberPaid\", \"HistoryTotalDaysToPay\") "
                + "VALUES (101, 300, 0, 0, 0, 0, 0, 0, 0)");
            _fixture.Execute("INSERT INTO \"Term\" (\"RecordID\", \"ChangeCtr\", \"PaymentType\", \"NumberOfDaysForDiscount\", \"NumberOfDaysForBalanceDue\", \"DiscountForEarlyPayment\", \"ChargeForLatePayment\") "
                + "VALUES (201, @Ctr, 2, 7, 30, 2.5, 1.5)", new { Ctr = Ctr(3) });
            _fixture.Execute("INSERT INTO \"CustomerSellingDetails\" (\"ChangeCtr\", \"CustomerId\", \"InvoiceLayoutType\", \"InvoiceDeliveryType\", \"BillingRate\", \"UseCustomerTaxCode\", "
                + "\"CreditLimit\", \"CreditLimitForeign\", \"IsOnHold\", \"VolumeDiscount\", \"TermsId\", \"TaxCodeId\", \"FreightTaxCodeId\", \"SendEInvoices\") "
                + "VALUES (@Ctr, 101, 0, 0, 0, false, 5000, 0, false, 0, 201, 1, 1, false)", new { Ctr = Ctr(4) });

            var cards = Service.GetAllCardLookups().Where(c => c.Id > 100).OrderBy(c => c.Id).Select(c => (c.Id, c.Identifier, c.Name, c.FirstName, c.CardType, c.CurrentBalance));
            Assert.Equal(new[] { (101, "CUS001", "Acme Ltd", (string)null, CardType.Customer, 300m), (102, "SUP001", "Smith", "Jane", CardType.Supplier, 0m) }, cards);
            Assert.Equal(new[] { 101 }, Service.GetAllCustomerLookups().Select(c => c.Id));
            Assert.Equal(new[] { 102 }, Service.GetAllSupplierLookups().Select(c => c.Id));
            Assert.Equal(300m, Service.GetCustomerCardTotalBalance());

            var term = Assert.Single(Service.GetAllCustomerTermsLookups());
            Assert.Equal((101, 7, 30, 2.5, 1.5), (term.Id, term.Term.NumberOfDaysForDiscount, term.Term.NumberOfDaysForBalanceDue, term.Term.DiscountForEarlyPayment, term.Term.ChargeForLatePayment));
        }

        [Fact]
        public void ListsItemsWithWhetherTheyAreSoldAndTheQuantityOnHand()
        {
            const string item = "INSERT INTO \"Item\" (\"RecordID\", \"ChangeCtr\", \"ItemNumber\", \"ItemName\", \"IsInactive\", \"UseItemDescriptionOnSalesPurchases\", \"LastModified\") "
                + "VALUES (@Id, @Ctr, @Number, @Name, false, false, now())";
            _fixture.Execute(item, new { Id = 1, Ctr = Ctr(1), Number = "WID-1", Name = "Widget" });
            _fixture.Execute(item, new { Id = 2, Ctr = Ctr(2), Number = "SVC-1", Name = "Service call" });
            _fixture.Execute("INSERT INTO \"SoldItem\" (\"ChangeCtr\", \"ItemId\", \"CalcSalesTaxOn\", \"IsInclusive\") VALUES (@Ctr, 1, 0, false)", new { Ctr = Ctr(3) });
            _fixture.Execute("INSERT INTO \"InventoriedItem\" (\"ChangeCtr\", \"ItemId\", \"CurrentValueOnHandForPurchases\", \"QuantityOnHandForPurchases\", \"LastPrice\") VALUES (@Ctr, 1, 120, 12, 10)", new { Ctr = Ctr(4) });

            var items = Service.GetAllItemLookups().OrderBy(i => i.Id).Select(i => (i.Id, i.ItemNumber, i.ItemName, i.IsSold, i.IsInventoried, i.OnHand));
            Assert.Equal(new[] { (1, "WID-1", "Widget", true, true, 12.0), (2, "SVC-1", "Service call", false, false, 0.0) }, items);
            Assert.Equal("Service call", Service.GetItemLookupById(2).ItemName);
        }

        [Fact]
        public void ListsJobsAllOrHeadersOrDetails()
        {
            const string job = "INSERT INTO \"Job\" (\"RecordID\", \"ChangeCtr\", \"Identifier\", \"Name\", \"IsHeader\", \"IsActive\", \"OpenIncome\", \"OpenCosts\", \"OpenExpenses\", "
                + "\"PercentCompleted\", \"IsTrackReimbursements\", \"CachedTotalBudget\", \"CachedBudgetedAmountCompleted\", \"LastModified\") "
                + "VALUES (@Id, @Ctr, @Identifier, @Name, @IsHeader, true, 0, 0, 0, 0, false, 0, 0, now())";
            _fixture.Execute(job, new { Id = 1, Ctr = Ctr(1), Identifier = "100", Name = "Fit-outs", IsHeader = true });
            _fixture.Execute(job, new { Id = 2, Ctr = Ctr(2), Identifier = "101", Name = "Shop fit-out", IsHeader = false });

            Assert.Equal(new[] { (1, "Fit-outs"), (2, "Shop fit-out") }, Service.GetAllJobLookups().OrderBy(j => j.Id).Select(j => (j.Id, j.Name)));
            Assert.Equal(new[] { 1 }, Service.GetHeaderJobLookups().Select(j => j.Id));
            Assert.Equal(new[] { 2 }, Service.GetDetailJobLookups().Select(j => j.Id));
        }

        [Fact]
        public void ListsPayrollCategoriesOfTheKindsAsked()
        {
            const string category = "INSERT INTO \"PayrollCategory\" (\"RecordID\", \"Description\", \"Type\", \"WageType\", \"IsSystem\", \"StpCategory\", \"Stp2Category\", \"LastModified\") "
                + "VALUES (@Id, @Name, @Type, @WageType, false, 0, 0, now())";
            _fixture.Execute(category, new { Id = 1, Name = "Base Hourly", Type = 2, WageType = 1 });
            _fixture.Execute(category, new { Id = 2, Name = "Union fees", Type = 3, WageType = 0 });
            _fixture.Execute(category, new { Id = 3, Name = "PAYG Withholding", Type = 7, WageType = 0 });

            Assert.Equal(new[] { 1, 2, 3 }, Service.GetAllPayrollCategoriesLookups().Select(c => c.Id).OrderBy(id => id));
            Assert.Equal(new[] { 2 }, Service.GetDeductionPayrollCategoryLookups().Select(c => c.Id));
            Assert.Equal(new[] { 3 }, Service.GetTaxPayrollCategoryLookups().Select(c => c.Id));
        }

        [Fact]
        public void ListsTaxCodesTypedAndAsWholeRows()
        {
            const string taxCode = "INSERT INTO \"TaxCode\" (\"RecordID\", \"ChangeCtr\", \"Code\", \"Description\", \"Rate\", \"TaxCodeType\", \"Threshold\", \"IncludeInGstReturn\", "
                + "\"IsSystem\", \"CollectedBehaviour\", \"PayedBehaviour\", \"LastModified\") VALUES (@Id, @Ctr, @Code, @Description, @Rate, @Type, 0, true, false, 0, 0, now())";
            _fixture.Execute(taxCode, new { Id = 1, Ctr = Ctr(1), Code = "GST", Description = "Goods and services tax", Rate = 10.0, Type = (short)1 });
            _fixture.Execute(taxCode, new { Id = 2, Ctr = Ctr(2), Code = "FRE", Description = "GST free", Rate = 0.0, Type = (short)1 });

            var expected = new[] { (1, "GST", "Goods and services tax", 10.0), (2, "FRE", "GST free", 0.0) };
            Assert.Equal(expected, Service.GetAllTaxCodeLookups().OrderBy(t => t.Id).Select(t => (t.Id, t.Code, t.Description, t.Rate)));
            Assert.Equal(expected, Service.GetAllLookups(SetType.TaxCodeId).Cast<ITaxCodeLookup>().OrderBy(t => t.Id).Select(t => (t.Id, t.Code, t.Description, t.Rate)));
        }

        [Fact]
        public void ListsTheValuesOfCustomLists()
        {
            _fixture.Execute("INSERT INTO \"CustomList\" (\"RecordID\", \"ChangeCtr\", \"ListType\", \"ListIndex\", \"ListName\", \"IsSystem\") VALUES (1, @Ctr, 1, 2, 'Region', false)", new { Ctr = Ctr(1) });
            const string value = "INSERT INTO \"CustomListValue\" (\"RecordID\", \"ChangeCtr\", \"CustomListRecordId\", \"Value\") VALUES (@Id, @Ctr, 1, @Value)";
            _fixture.Execute(value, new { Id = 1, Ctr = Ctr(2), Value = "North" });
            _fixture.Execute(value, new { Id = 2, Ctr = Ctr(3), Value = "South" });

            var values = Service.GetAllCustomListValueLookups().OrderBy(v => v.Id).Select(v => (v.Id, v.CustomListID, v.Value, v.ListType, v.ListIndex));
            Assert.Equal(new[] { (1, 1, "North", 1, 2), (2, 1, "South", 1, 2) }, values);
            Assert.Equal(new[] { "North", "South" }, Service.GetCustomListValueLookupsByTypeIndex((CustomListType)1, 2).Select(v => v.Value).OrderBy(v => v));
            Assert.Equal(1, Service.GetCustomListId((CustomListType)1, 2));
            Assert.Equal(-1, Service.GetCustomListId((CustomListType)1, 3));
        }

        [Fact]
        public void ReportsTheLatestRowVersionAndTheRowsAddedOrChangedSince()
        {
            const string category = "INSERT INTO \"Category\" (\"RecordID\", \"ChangeCtr\", \"CategoryNumber\", \"CategoryName\", \"IsInactive\", \"LastModified\") VALUES (@Id, @Ctr, @Number, @Name, false, now())";
            _fixture.Execute(category, new { Id = 1, Ctr = Ctr(5), Number = "C1", Name = "Retail" });
            _fixture.Execute(category, new { Id = 2, Ctr = Ctr(9), Number = "C2", Name = "Wholesale" });
            _fixture.Execute(category, new { Id = 3, Ctr = Ctr(7), Number = "C3", Name = "Online" });

            Assert.Equal(new System.Collections.Generic.KeyValuePair<ulong, int>(9, 3), Service.GetLatestRowVersion(SetType.Category));

            var summary = Service.GetLatestRowVersionSummary(SetType.Category, 0);
            Assert.Equal((9ul, 3, 3), (summary.MaxRowVersion, summary.TotalRowCount, summary.AddedRowCount));
            Assert.Equal(1, Service.GetLatestRowVersionSummary(SetType.Category, 2).AddedRowCount);

            var changed = Service.GetAllLookups(SetType.CategoryId, new LookupRangeFilter { MinRowVersion = 6 }).Cast<ICategoryLookup>().OrderBy(c => c.Id);
            Assert.Equal(new[] { (2, "C2", "Wholesale", true), (3, "C3", "Online", true) }, changed.Select(c => (c.Id, c.Identifier, c.Name, c.IsActive)));
        }
    }
}
