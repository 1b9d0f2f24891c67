/*
 * Runs the accounts part's presentation services against one shared company file and checks their
 * figures against sums traced from the seeded rows. The class fixture keeps one database for every
 * test in the class. xUnit builds a new test class instance, and so calls Seed, for each test, so
 * every insert ends in ON CONFLICT DO NOTHING and the later runs leave the first run's rows as
 * they are. All services come from the company file's Application and read the same data. The one
 * test that adds rows deletes them in a finally block, so the totals traced for the other tests
 * still hold.
 */
using System;
using System.Linq;
using Host;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using ReportAccountBalanceHelper = VALNEVIK.Huxley.Services.Presentation.Reporting.ReportAccountBalanceHelper;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// The accounts part's jobs through the host, on a company file with a small chart: a bank
    /// account opened with 1000, rent of 300 paid in August 2024, a sale of 500 on credit in
    /// September of which 200 was paid in October, and a year-end rent accrual of 50 in period
    /// 13. The fiscal year ends in June; the file was converted on 1 July 2024.
    /// </summary>
    public class AccountsPartTests : IClassFixture<CompanyFileFixture>
    {
        /// <summary>
        /// Shared by every test of the class; this class only reads from it and never disposes it.
        /// </summary>
        private readonly CompanyFileFixture _fixture;

        public AccountsPartTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            // Runs on every construction, which is safe only because each insert is a no-op once
            // its row exists; so the order of the tests does not change the data they see.
            Seed();
        }

        private ICompanyFile CompanyFile => _fixture.CompanyFile;

        /// <summary>
        /// Every service in these tests is obtained this way, against the same company file the
        /// seed writes to.
        /// </summary>
        private T Service<T>() where T : class => _fixture.CompanyFile.Application.CreateService<T>(_fixture.CompanyFile);

        private void Seed()
        {
            // One timestamp for every LastModified value written by this seed.
            var now = DateTime.Now;
            // The fiscal year ends in month 6 and is numbered 2025. The fiscal-period test expects
            // this year to run from 1 July 2024, so 15 August 2024 is month 2 of 2025.
            _fixture.Execute("INSERT INTO \"AccountingProperties\" (\"RecordID\",\"ConvertDate\",\"LastFiscalMonth\",\"CurrentFiscalYear\",\"NumberPeriods\",\"LastModified\") VALUES (1,@ConvertDate,6,2025,12,@Now) ON CONFLICT DO NOTHING",
                new { ConvertDate = new DateTime(2024, 7, 1), Now = now });
            // The chart has one header, Assets, over the bank and debtors accounts, plus two
            // equity accounts, sales and rent; RecordID 4 is not used. The bank and retained
            // earnings both open at 1000, so the opening trial balance is even.
            _fixture.Execute("INSERT INTO \"Account\" (\"RecordID\",\"ConversionOpeningBalance\",\"ConversionOpeningBalanceForeign\",\"ParentPtr\",\"AccountNumber\",\"Identifier\",\"LastCheckNumber\",\"ChartLevel\",\"AcctType\",\"IsHeader\",\"ReportSubtotal\",\"ClassificationForStatementOfCashFlow\",\"AccountName\",\"IsVisible\",\"SubAcctType\",\"IsSystem\",\"IsImmutable\",\"PostingDisabled\",\"DisplayInLocalCurrency\",\"LastModified\") "
                + "VALUES (@Id,@Opening,0,@Parent,@Number,@Identifier,0,@Level,@Type,@IsHeader,false,0,@Name,true,@SubType,false,false,false,false,@Now) ON CONFLICT DO NOTHING",
                new[]
                {
                    new { Id = 1, Opening = 0m, Parent = (int?)null, Number = 10000, Identifier = "1-0000", Level = 1, Type = 1, IsHeader = true, Name = "Assets", SubType = 0, Now = now },
                    new { Id = 2, Opening = 1000m, Parent = (int?)1, Number = 11000, Identifier = "1-1000", Level = 2, Type = 1, IsHeader = false, Name = "Cheque Account", SubType = 1, Now = now },
                    new { Id = 3, Opening = 0m, Parent = (int?)1, Number = 12000, Identifier = "1-2000", Level = 2, Type = 1, IsHeader = false, Name = "Trade Debtors", SubType = 2, Now = now },
                    new { Id = 5, Opening = 1000m, Parent = (int?)null, Number = 38000, Identifier = "3-8000", Level = 1, Type = 3, IsHeader = false, Name = "Retained Earnings", SubType = 0, Now = now },
                    new { Id = 6, Opening = 0m, Parent = (int?)null, Number = 39000, Identifier = "3-9000", Level = 1, Type = 3, IsHeader = false, Name = "Current Year Earnings", SubType = 0, Now = now },
                    new { Id = 7, Opening = 0m, Parent = (int?)null, Number = 41000, Identifier = "4-1000", Level = 1, Type = 4, IsHeader = false, Name = "Sales", SubType = 11, Now = now },
                    new { Id = 8, Opening = 0m, Parent = (int?)null, Number = 61000, Identifier = "6-1000", Level = 1, Type = 6, IsHeader = false, Name = "Rent", SubType = 15, Now = now },
                });
            // The current balances are the openings plus the journal lines below: bank 1000 - 300
            // + 200 - 50 = 850, debtors 500 - 200 = 300, rent 300 + 50 = 350, sales 500.
            _fixture.Execute("INSERT INTO \"AccountBalance\" (\"RecordID\",\"AccountId\",\"CurrentBalance\",\"CurrentBalanceForeign\") VALUES (@Id,@Id,@Balance,0) ON CONFLICT DO NOTHING",
                new[] { new { Id = 1, Balance = 0m }, new { Id = 2, Balance = 850m }, new { Id = 3, Balance = 300m }, new { Id = 5, Balance = 1000m }, new { Id = 6, Balance = 0m }, new { Id = 7, Balance = 500m }, new { Id = 8, Balance = 350m } });
            // Four default-account rows: slots 1 and 2 name current year earnings and retained
            // earnings, and slots 5 and 8 both name trade debtors, which the first test expects to
            // be reported as linked.
            _fixture.Execute("INSERT INTO \"CompanyDefaultAccount\" (\"RecordID\",\"AccountIndex\",\"AccountRecordId\",\"IsNeeded\",\"LastModified\") VALUES (@Index,@Index,@Account,true,@Now) ON CONFLICT DO NOTHING",
                new[] { new { Index = 1, Account = 6, Now = now }, new { Index = 2, Account = 5, Now = now }, new { Index = 5, Account = 3, Now = now }, new { Index = 8, Account = 3, Now = now } });
            // The only category; the rent and sale events and both CategoryRegister rows carry it.
            _fixture.Execute("INSERT INTO \"Category\" (\"RecordID\",\"CategoryNumber\",\"CategoryName\",\"IsInactive\",\"LastModified\") VALUES (1,'NTH','North',false,@Now) ON CONFLICT DO NOTHING", new { Now = now });
            // Four events, one per journal transaction with the same RecordID. The last one is
            // dated the fiscal year's final day and flagged as period 13, which keeps the 50
            // accrual apart from ordinary June activity.
            _fixture.Execute("INSERT INTO \"BusinessEvent\" (\"RecordID\",\"Type\",\"DateOccurred\",\"DateOccurredIs13Period\",\"Description\",\"CachedAmount\",\"CachedTaxAmount\",\"IsEditable\",\"IsDeletable\",\"IsSystem\",\"IsExcludedFromReportablePayments\",\"CategoryId\",\"LastModified\") "
                + "VALUES (@Id,@Type,@Date,@Is13,@Description,@Amount,0,true,true,false,false,@Category,@Now) ON CONFLICT DO NOTHING",
                new[]
                {
                    new { Id = 1, Type = 2, Date = new DateTime(2024, 8, 15), Is13 = false, Description = "GJ000001", Amount = 300m, Category = (int?)1, Now = now },
                    new { Id = 2, Type = 6, Date = new DateTime(2024, 9, 10), Is13 = false, Description = "00000001", Amount = 500m, Category = (int?)1, Now = now },
                    new { Id = 3, Type = 11, Date = new DateTime(2024, 10, 5), Is13 = false, Description = "CR000001", Amount = 200m, Category = (int?)null, Now = now },
                    new { Id = 4, Type = 2, Date = new DateTime(2025, 6, 30), Is13 = true, Description = "GJ000002", Amount = 50m, Category = (int?)null, Now = now },
                });
            // The sale, event 2, has one line of 500 to sales. The receipt, event 3, has one line
            // that applies 200 to that sale through SaleEventId, which leaves 300 outstanding for
            // the receivables test.
            _fixture.Execute("INSERT INTO \"BusinessEventLine\" (\"RecordID\",\"Type\",\"LineNumber\",\"ParentBusinessEventId\",\"AccountId\",\"Amount\",\"SaleEventId\") VALUES (@Id,@Type,1,@Parent,@Account,@Amount,@Sale) ON CONFLICT DO NOTHING",
                new[] { new { Id = 1, Type = 17, Parent = 2, Account = (int?)7, Amount = 500m, Sale = (int?)null }, new { Id = 2, Type = 43, Parent = 3, Account = (int?)null, Amount = 200m, Sale = (int?)2 } });
            // Each transaction uses its own RecordID as its BusinessEventId, so transaction n
            // belongs to event n.
            _fixture.Execute("INSERT INTO \"JournalTransaction\" (\"RecordID\",\"JournalType\",\"Description\",\"Is13Period\",\"DateOccurred\",\"BusinessEventId\",\"Status\",\"UserId\",\"SessionId\",\"AuditDateOccurred\",\"AuditOperationType\",\"LastModified\") "
                + "VALUES (@Id,@JournalType,@Description,@Is13,@Date,@Id,0,1,@Session,@Date,0,@Now) ON CONFLICT DO NOTHING",
                new[]
                {
                    new { Id = 1, JournalType = 1, Description = "GJ000001", Is13 = false, Date = new DateTime(2024, 8, 15), Session = Guid.Empty, Now = now },
                    new { Id = 2, JournalType = 4, Description = "00000001", Is13 = false, Date = new DateTime(2024, 9, 10), Session = Guid.Empty, Now = now },
                    new { Id = 3, JournalType = 2, Description = "CR000001", Is13 = false, Date = new DateTime(2024, 10, 5), Session = Guid.Empty, Now = now },
                    new { Id = 4, JournalType = 1, Description = "GJ000002", Is13 = true, Date = new DateTime(2025, 6, 30), Session = Guid.Empty, Now = now },
                });
            // Each transaction is balanced, with one debit and one credit of the same amount. The
            // IsCredit side is what gives the reports their signs.
            _fixture.Execute("INSERT INTO \"JournalLine\" (\"RecordID\",\"JournalTransactionRecordId\",\"AccountRecordId\",\"Amount\",\"AmountForeign\",\"IsCredit\",\"Cleared\") VALUES (@Id,@Transaction,@Account,@Amount,0,@IsCredit,false) ON CONFLICT DO NOTHING",
                new[]
                {
                    new { Id = 1, Transaction = 1, Account = 8, Amount = 300m, IsCredit = false }, new { Id = 2, Transaction = 1, Account = 2, Amount = 300m, IsCredit = true },
                    new { Id = 3, Transaction = 2, Account = 3, Amount = 500m, IsCredit = false }, new { Id = 4, Transaction = 2, Account = 7, Amount = 500m, IsCredit = true },
                    new { Id = 5, Transaction = 3, Account = 2, Amount = 200m, IsCredit = false }, new { Id = 6, Transaction = 3, Account = 3, Amount = 200m, IsCredit = true },
                    new { Id = 7, Transaction = 4, Account = 8, Amount = 50m, IsCredit = false }, new { Id = 8, Transaction = 4, Account = 2, Amount = 50m, IsCredit = true },
                });
            // Monthly activity per account, with debits positive and credits negative. The bank
            // has -300 in August, +200 in October and -50 in the period-13 column of June 2025;
            // its month-ends from July to October are therefore 1000, 700, 700 and 900.
            _fixture.Execute("INSERT INTO \"AccountRegister\" (\"RecordID\",\"AccountId\",\"Year\",\"Month\",\"Activity\",\"Adjustment\",\"Activity13Period\",\"Adjustment13Period\",\"LastModified\") VALUES (@Id,@Account,@Year,@Month,@Activity,0,@Activity13,0,@Now) ON CONFLICT DO NOTHING",
                new[]
                {
                    new { Id = 1, Account = 8, Year = 2024, Month = 8, Activity = 300m, Activity13 = 0m, Now = now }, new { Id = 2, Account = 2, Year = 2024, Month = 8, Activity = -300m, Activity13 = 0m, Now = now },
                    new { Id = 3, Account = 3, Year = 2024, Month = 9, Activity = 500m, Activity13 = 0m, Now = now }, new { Id = 4, Account = 7, Year = 2024, Month = 9, Activity = 500m, Activity13 = 0m, Now = now },
                    new { Id = 5, Account = 2, Year = 2024, Month = 10, Activity = 200m, Activity13 = 0m, Now = now }, new { Id = 6, Account = 3, Year = 2024, Month = 10, Activity = -200m, Activity13 = 0m, Now = now },
                    new { Id = 7, Account = 8, Year = 2025, Month = 6, Activity = 0m, Activity13 = 50m, Now = now }, new { Id = 8, Account = 2, Year = 2025, Month = 6, Activity = 0m, Activity13 = -50m, Now = now },
                });
            // Only rent's August expense and sales' September income are split by category. The
            // period-13 accrual has no category row, and the category profit and loss test expects
            // rent at 300, not 350.
            _fixture.Execute("INSERT INTO \"CategoryRegister\" (\"RecordID\",\"CategoryId\",\"AccountId\",\"Year\",\"Month\",\"Income\",\"Income13Period\",\"Cost\",\"Cost13Period\",\"Expense\",\"Expense13Period\",\"Asset\",\"Asset13Period\",\"Liability\",\"Liability13Period\",\"Equity\",\"Equity13Period\",\"LastModified\") "
                + "VALUES (@Id,1,@Account,@Year,@Month,@Income,0,0,0,@Expense,0,0,0,0,0,0,0,@Now) ON CONFLICT DO NOTHING",
                new[] { new { Id = 1, Account = 8, Year = 2024, Month = 8, Income = 0m, Expense = 300m, Now = now }, new { Id = 2, Account = 7, Year = 2024, Month = 9, Income = 500m, Expense = 0m, Now = now } });
        }

        [Fact]
        public void AccountSummariesAndRegisterLinesOfSeveralAccounts()
        {
            // Keyed by Identifier, so a duplicate identifier in the summary would make
            // ToDictionary throw.
            var accounts = Service<IPresentationAccountsService>().GetAccountsSummary(AccountType.All).ToDictionary(a => a.Identifier);
            Assert.Equal(850m, accounts["1-1000"].CurrentBalance);
            Assert.True(accounts["1-2000"].IsLinked);
            // Only the income and expense accounts are expected here, sales before rent.
            Assert.Equal(new[] { "4-1000", "6-1000" }, Service<IPresentationAccountsService>().GetProfitAndLossAccountsSummary().Select(a => a.Identifier));

            var register = Service<IPresentationAccountRegisterService>();
            // The bank account's month-end balances run from its opening 1000; rent's months hold its movements.
            var lines = register.GetMonthlySummaryForOneYear(new[] { 2, 8 }, 2024, 7);
            // July keeps the opening 1000. August falls by rent's 300 to 700. September has no
            // bank activity, and October's 200 receipt makes 900. Take(4) ignores the later
            // months.
            Assert.Equal(new[] { 1000m, 700m, 700m, 900m }, lines.Where(l => l.AccountId == 2).Take(4).Select(l => l.Value));
            Assert.Equal(300m, lines.Single(l => l.AccountId == 8 && l.Month == VALNEVIK.Huxley.Presentation.API.PresentationEntities.PAccountRegisterMonthsOfYear.August).Value);
            // The period-13 line holds the accrual's credit of 50 on its own, not a running
            // balance, which would be 850.
            Assert.Equal(-50m, lines.Single(l => l.AccountId == 2 && l.Month == VALNEVIK.Huxley.Presentation.API.PresentationEntities.PAccountRegisterMonthsOfYear.Period13).Value);
            // July to December adds up only the bank's register activity, -300 + 200 = -100; the
            // opening 1000 and the period-13 entry are not counted.
            Assert.Equal(-100m, register.GetTotalValueBetweenDateRange(2, 2024, 7, 2024, 12));
        }

        [Fact]
        public void AccountReportsForAPeriodWithJournalLinesAndForOneWithNone()
        {
            var reports = Service<IPresentationAccountsReportsService>();
            var balanceSheet = reports.GetBalanceSheetList(new DateTime(2025, 6, 30), Period13Options.This12And13Year).ToDictionary(r => r.Identifier, r => r.Balance);
            // The Assets header adds up its children: bank 850 plus debtors 300 = 1150.
            Assert.Equal(1150m, balanceSheet["1-0000"]);
            // Income less expenses including the period-13 accrual: 500 - (300 + 50) = 150.
            Assert.Equal(150m, balanceSheet["3-9000"]);

            var profitAndLoss = reports.GetProfitAndLossYearToDateList(new DateTime(2024, 9, 1), new DateTime(2024, 9, 30), Period13Options.This12And13Year).ToDictionary(r => r.DisplayId);
            // The sale falls in September, so it is both the period figure and the year-to-date
            // figure.
            Assert.Equal((500m, 500m), (profitAndLoss["4-1000"].SelectedPeriodBalance, profitAndLoss["4-1000"].YearToDateBalance));
            // Rent was paid in August: nothing in September, and 300 for the year to date from
            // July.
            Assert.Equal((0m, 300m), (profitAndLoss["6-1000"].SelectedPeriodBalance, profitAndLoss["6-1000"].YearToDateBalance));

            var ledger = reports.GetGeneralLedgerSummary(new DateTime(2024, 8, 1), new DateTime(2024, 8, 31), Period13Options.This12And13Year).ToDictionary(r => r.Identifier);
            // August for the bank: it begins at the opening 1000 and the rent payment is a credit
            // of 300, so it ends at 700.
            Assert.Equal((1000m, 0m, 300m, 700m), (ledger["1-1000"].BeginningBalance, ledger["1-1000"].Debit, ledger["1-1000"].Credit, ledger["1-1000"].EndingBalance));

            // July 2024 has no journal lines: no activity, and the balances are the opening ones.
            var emptyMonth = reports.GetGeneralLedgerSummary(new DateTime(2024, 7, 1), new DateTime(2024, 7, 31), Period13Options.This12And13Year);
            Assert.All(emptyMonth, r => Assert.Equal(0m, r.NetActivity));
            Assert.All(reports.GetProfitAndLossYearToDateList(new DateTime(2024, 7, 1), new DateTime(2024, 7, 31), Period13Options.This12And13Year), r => Assert.Equal(0m, r.SelectedPeriodBalance));
            // At the end of July, before any journal line, the bank's debit is still its opening
            // 1000.
            Assert.Equal(1000m, reports.GetTrialBalance(new DateTime(2024, 7, 31), Period13Options.This12And13Year).Single(r => r.Identifier == "1-1000").Debit);

            var receivables = reports.GetExceptionsReceivablesReconciliationParentHeader(new DateTime(2025, 6, 30), Period13Options.This12And13Year);
            // 500 invoiced less 200 received leaves 300. This equals the debtors balance, so
            // nothing is out of balance.
            Assert.Equal(300m, receivables.TotalAmountOutstanding.ValueInLocalCurrency);
            Assert.Equal(0m, receivables.OutOfBalanceAmount.ValueInLocalCurrency);
        }

        [Fact]
        public void CategoriesReportsAndTheReportRunner()
        {
            var categories = Service<IPresentationCategoriesReportsService>();
            Assert.Equal("North", categories.GetCategoryList().Single().Name);
            var profitAndLoss = categories.GetCategoriesProfitAndLoss(new DateTime(2024, 7, 1), new DateTime(2025, 6, 30), 0, null, false, Period13Options.This12And13Year);
            // Sorted by identifier, so the report's own row order is not part of the check. Rent
            // shows only its categorised August 300.
            Assert.Equal(new[] { ("4-1000", 500m), ("6-1000", 300m) }, profitAndLoss.Select(r => (r.Account.Identifier, r.SelectedPeriod)).OrderBy(r => r.Item1));

            var runner = Service<IReportRunnerService>();
            // The seed holds no payroll rows.
            Assert.False(runner.GetPayrollCategoriesReport(new DateTime(2024, 7, 1), new DateTime(2025, 6, 30)).HasActivity());
            // The seed holds no tax transactions, so the sale value for code 1 is zero.
            Assert.Equal(0m, runner.GetGSTReport(new DateTime(2024, 7, 1), new DateTime(2025, 6, 30), true, true).GetSaleValue(1));
            // The 500 sale falls inside this full fiscal year.
            Assert.Equal(500m, runner.GetAccountTransactionsReport(new DateTime(2024, 7, 1), new DateTime(2025, 6, 30), true, true, false, null).GetAccountActivity(7));
        }

        [Fact]
        public void AccountTransactionsAccrualTakesTheSaleWhenMadeAndCashWhenPaid()
        {
            var runner = Service<IReportRunnerService>();
            var accrual = runner.GetAccountTransactionsReport(new DateTime(2024, 9, 1), new DateTime(2024, 10, 31), true, true, false, null);
            var cash = runner.GetAccountTransactionsReport(new DateTime(2024, 9, 1), new DateTime(2024, 10, 31), true, false, false, null);
            // On accrual, September's sale counts in full when it is made.
            Assert.Equal(500m, accrual.GetAccountActivity(7));
            // On cash, only the 200 received in October counts toward sales.
            Assert.Equal(200m, cash.GetAccountActivity(7));
            // Spend money and general journal entries count on both bases, credits positive.
            var accrualRent = runner.GetAccountTransactionsReport(new DateTime(2024, 8, 1), new DateTime(2024, 8, 31), false, true, false, null);
            var cashRent = runner.GetAccountTransactionsReport(new DateTime(2024, 8, 1), new DateTime(2024, 8, 31), false, false, false, null);
            // The August payment debited rent, so it shows as -300.
            Assert.Equal(-300m, accrualRent.GetAccountActivity(8));
            Assert.Equal(-300m, cashRent.GetAccountActivity(8));
        }

        [Fact]
        public void FiscalPeriodsAndPeriod13()
        {
            var fiscalPeriod = new FiscalPeriod(CompanyFile.AccountingProperties);
            fiscalPeriod.GetFiscalPeriodData(new DateTime(2024, 8, 15), out var year, out var month);
            // July is month 1 of the fiscal year ending June 2025, so 15 August 2024 is month 2 of
            // fiscal 2025.
            Assert.Equal((2025, 2), (year, month));
            // The fiscal year numbered 2025 ends in June 2025, so it starts on 1 July 2024.
            Assert.Equal(new DateTime(2024, 7, 1), fiscalPeriod.GetFiscalStartDate(2025));

            var helper = new ReportAccountBalanceHelper(CompanyFile);
            helper.GetFiscalPeriod(new DateTime(2025, 6, 30), true, out var fiscalYear, out var period);
            // With true passed, the year-end date maps to period 13 of fiscal 2025 instead of
            // month 12.
            Assert.Equal((2025, 13), (fiscalYear, period));

            var yearEnd = new DateTime(2025, 6, 30);
            // Local function that reads rent, account 8, from the as-of balances at year end under
            // the given period-13 option.
            decimal Rent(Period13Options option) => helper.GetAccountAsOfBalances(yearEnd, option).Single(b => b.Id == 8).Amount;
            // AllPeriods gives only the 300 of the ordinary months.
            Assert.Equal(300m, Rent(Period13Options.AllPeriods));
            // This13Year gives only the 50 accrual.
            Assert.Equal(50m, Rent(Period13Options.This13Year));
            // This12And13Year gives both: 300 + 50 = 350.
            Assert.Equal(350m, Rent(Period13Options.This12And13Year));
        }

        [Fact]
        public void DebitAndCreditSideByAccountType()
        {
            // Assets and expenses sit on the debit side, liabilities and income on the credit
            // side.
            Assert.False(ReportAccountBalanceHelper.IsCredit(AccountType.Asset));
            Assert.True(ReportAccountBalanceHelper.IsCredit(AccountType.Liability));
            Assert.True(ReportAccountBalanceHelper.IsCredit(AccountType.Income));
            Assert.False(ReportAccountBalanceHelper.IsCredit(AccountType.Expense));
            // With the same flag, an asset gets -1 and income gets 1, so the two types carry
            // opposite signs.
            Assert.Equal(-1, PresentationAccountsReportsRepository.CreditDebitAccountFactor((int)AccountType.Asset, true));
            Assert.Equal(1, PresentationAccountsReportsRepository.CreditDebitAccountFactor((int)AccountType.Income, true));

            // A normal balance goes to the account's own column: the bank's in debit, sales' in credit.
            var trialBalance = Service<IPresentationAccountsReportsService>().GetTrialBalance(new DateTime(2025, 6, 30), Period13Options.This12And13Year).ToDictionary(r => r.Identifier);
            // The bank's normal balance is a debit of 850; its credit column is null, not zero.
            Assert.Equal((850m, (decimal?)null), (trialBalance["1-1000"].Debit.Value, trialBalance["1-1000"].Credit));
            // Sales' 500 is a credit, and its debit column is null.
            Assert.Equal(((decimal?)null, 500m), (trialBalance["4-1000"].Debit, trialBalance["4-1000"].Credit.Value));
        }

        [Fact]
        public void ProfitAndLossLastYearAnalysisGivesEachExpenseTheTotalOfTheExpenses()
        {
            // A second expense account, stationery with 100 in September, for this test only.
            TestRows.Insert(_fixture, "Account", new { RecordID = 9, Identifier = "6-2000", AccountName = "Stationery", AcctType = (short)6, IsVisible = true });
            // Stationery's 100 in September plus rent's 300 in August makes 400 of expenses for
            // July to September.
            TestRows.Insert(_fixture, "AccountRegister", new { RecordID = 9, AccountId = 9, Year = 2024, Month = 9, Activity = 100m });
            // The fixture and its database outlive this test, so the added rows are removed
            // whether or not the asserts pass.
            try
            {
                var rows = Service<IPresentationAccountsReportsService>().GetProfitAndLossLastYearAnalysisList(new DateTime(2024, 7, 1), new DateTime(2024, 9, 30), Period13Options.This12And13Year);
                // Two expense rows, rent and stationery, and each carries the 400 total in
                // CurrentYearBalance, not its own balance.
                Assert.Equal(new[] { 400m, 400m }, rows.Where(r => r.AccountType == AccountType.Expense).Select(r => r.CurrentYearBalance));
            }
            finally
            {
                // RecordID 9 is free in the seed, so deleting by it removes only this test's two
                // rows and leaves the seeded chart for the other tests.
                _fixture.Execute("DELETE FROM \"AccountRegister\" WHERE \"RecordID\" = 9; DELETE FROM \"Account\" WHERE \"RecordID\" = 9");
            }
        }
    }
}
