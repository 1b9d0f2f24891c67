/*
 * Tests the shared presentation service layer in two ways. SharedServiceLayerTests writes rows
 * into the fixture's tables with SQL and reads them back through IPresentationService and
 * ISecurityAuditPresentationService. SharedServiceLayerRuleTests needs no database. It runs Query
 * and its criteria over in-memory queryables, ages stub items through AgeingHelper against one
 * fixed moment with stub preferences, and checks two date helpers.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Queries.Core;
using VALNEVIK.Huxley.Services.Presentation.Queries.Criterions;
using VALNEVIK.Huxley.Utilities;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class SharedServiceLayerTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public SharedServiceLayerTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void GeneralServiceListsCategoriesJobsAndOpenInvoices()
        {
            var companyFile = _fixture.CompanyFile;
            var service = companyFile.Application.CreateService<IPresentationService>(companyFile);
            // now only fills the LastModified and Created columns the inserts below require.
            var now = DateTime.Now;

            // Each object in the array supplies one row's parameters. IsInactive is stored
            // inverted, so the summary's IsActive is expected true for C01 and false for C02.
            _fixture.Execute("INSERT INTO \"Category\" (\"RecordID\", \"CategoryNumber\", \"CategoryName\", \"IsInactive\", \"LastModified\") VALUES (@Id, @Number, @Name, @IsInactive, @Now)",
                new[] { new { Id = 1, Number = "C01", Name = "North", IsInactive = false, Now = now }, new { Id = 2, Number = "C02", Name = "South", IsInactive = true, Now = now } });
            // Jobs store IsActive directly, and the summary is expected to pass it through
            // unchanged.
            _fixture.Execute("INSERT INTO \"Job\" (\"RecordID\", \"Identifier\", \"Name\", \"OpenIncome\", \"OpenCosts\", \"OpenExpenses\", \"PercentCompleted\", \"IsTrackReimbursements\", \"IsHeader\", \"IsActive\", \"CachedTotalBudget\", \"CachedBudgetedAmountCompleted\", \"LastModified\") "
                + "VALUES (@Id, @Identifier, @Name, 0, 0, 0, 0, false, false, @IsActive, 0, 0, @Now)",
                new[] { new { Id = 1, Identifier = "J100", Name = "Fitout", IsActive = true, Now = now }, new { Id = 2, Identifier = "J200", Name = "Repairs", IsActive = false, Now = now } });
            // The card's two name parts are expected back on the open invoice as one name: Name, a
            // comma and a space, then Name2.
            _fixture.Execute("INSERT INTO \"Card\" (\"RecordID\", \"CardType\", \"Name\", \"Name2\", \"CardIdentifier\", \"IsVisible\", \"IsIndividual\", \"DisplayInLocalCurrency\", \"Created\", \"LastModified\") "
                + "VALUES (1, 1, @Name, @Name2, 'CUS001', true, true, false, @Now, @Now)", new { Name = "Smith", Name2 = "Jane", Now = now });
            // Invoice 1 owes 100 + 10 tax = 110 with 40 applied, leaving 70. Invoice 2 owes 220
            // with 220 applied, leaving nothing, so only invoice 1 should be open.
            _fixture.Execute("INSERT INTO \"BusinessEvent\" (\"RecordID\", \"Type\", \"DateOccurred\", \"Description\", \"DateOccurredIs13Period\", \"IsEditable\", \"IsDeletable\", \"IsSystem\", \"IsExcludedFromReportablePayments\", \"LastModified\", "
                + "\"CachedAmount\", \"CachedAmountForeign\", \"CachedTaxAmount\", \"CachedTaxAmountForeign\", \"CardId\", \"AppliedAmount\", \"AppliedAmountForeign\") "
                + "VALUES (@Id, 6, @Date, @Number, false, true, true, false, false, @Now, @Amount, 0, @Tax, 0, 1, @Applied, 0)",
                new[] { new { Id = 1, Date = new DateTime(2024, 5, 10), Number = "00000001", Amount = 100m, Tax = 10m, Applied = 40m, Now = now },
                        new { Id = 2, Date = new DateTime(2024, 5, 20), Number = "00000002", Amount = 200m, Tax = 20m, Applied = 220m, Now = now } });

            Assert.Equal(new[] { ("C01", "North", true), ("C02", "South", false) },
                service.GetCategorySummary().Cast<CategorySummary>().Select(c => (c.CategoryNumber, c.CategoryName, c.IsActive)));
            Assert.Equal(new[] { ("J100", "Fitout", true), ("J200", "Repairs", false) },
                service.GetJobSummary().Cast<JobSummary>().Select(j => (j.Identifier, j.Name, j.IsActive)));
            // Assert.Single fails if invoice 2, with nothing left to pay, is listed as well.
            var open = Assert.Single(service.GetOpenSaleEvents().Cast<OpenSaleList>());
            Assert.Equal(("00000001", "Smith, Jane", 110m, 70m), (open.InvoiceNumber, open.CardName, open.Amount, open.BalanceDue));
        }

        [Fact]
        public void SecurityAuditListsTheUserAuditOfADateRange()
        {
            var companyFile = _fixture.CompanyFile;
            var service = companyFile.Application.CreateService<ISecurityAuditPresentationService>(companyFile);

            // Two audits fall in March and one in April; EventType 0 and 1 are expected back as
            // SignIn and SignOut.
            _fixture.Execute("INSERT INTO \"UserAudit\" (\"RecordID\", \"DateOccurred\", \"UserId\", \"UserName\", \"EventType\", \"SessionId\") VALUES (@Id, @Date, @UserId, @UserName, @EventType, @SessionId)",
                new[]
                {
                    new { Id = 1, Date = new DateTime(2024, 3, 1, 8, 0, 0), UserId = 1, UserName = "Administrator", EventType = 0, SessionId = Guid.NewGuid() },
                    new { Id = 2, Date = new DateTime(2024, 3, 15, 17, 30, 0), UserId = 2, UserName = "Clerk", EventType = 1, SessionId = Guid.NewGuid() },
                    new { Id = 3, Date = new DateTime(2024, 4, 2, 9, 0, 0), UserId = 1, UserName = "Administrator", EventType = 2, SessionId = Guid.NewGuid() }
                });

            // OrderBy fixes the order before the comparison, since Assert.Equal compares sequences
            // element by element.
            var march = service.GetUserAuditSummary(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)).OrderBy(a => a.Id);
            Assert.Equal(new[] { (1, "Administrator", UserAuditEventType.SignIn), (2, "Clerk", UserAuditEventType.SignOut) },
                march.Select(a => (a.Id, a.UserName, a.AuditEventType)));
            // A range with no audits must give an empty sequence, not null, which Assert.Empty
            // would reject.
            Assert.Empty(service.GetUserAuditSummary(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31)));
        }
    }

    /// <summary>
    /// The rules the shared service layer rests on: the query criteria, ageing and the date helpers.
    /// </summary>
    public class SharedServiceLayerRuleTests
    {
        /// <summary>
        /// Every query rule test filters the numbers 1 to 6.
        /// </summary>
        private static readonly int[] Numbers = { 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// A criterion built by hand as an expression tree: the element compared with a constant
        /// using &gt;=.
        /// </summary>
        private sealed class AtLeast : Criterion
        {
            private readonly int _value;

            public AtLeast(int value)
            {
                _value = value;
            }

            /// <summary>
            /// The parameter is the element itself here, because the queried type is int.
            /// </summary>
            public override Expression GetExpression(ParameterExpression e)
            {
                return Expression.GreaterThanOrEqual(e, Expression.Constant(_value));
            }
        }

        /// <summary>
        /// A criterion given as a lambda through SetExpression in the constructor, instead of by
        /// overriding GetExpression.
        /// </summary>
        private sealed class Even : InvocationCriterion<int>
        {
            public Even()
            {
                SetExpression(n => n % 2 == 0);
            }
        }

        [Fact]
        public void QueryFoldsItsExpressionsWithAndAndAnEmptyQueryKeepsEverything()
        {
            var source = Numbers.AsQueryable();

            // An empty array of expressions leaves the source unfiltered.
            Assert.Equal(Numbers, new Query<int>(new Expression<Func<int, bool>>[0]).DoQueryWhere(source));
            // Two expressions are joined with AND: only 3, 4 and 5 pass both n > 2 and n < 6.
            var query = new Query<int>(n => n > 2, n => n < 6);
            Assert.Equal(new[] { 3, 4, 5 }, query.DoQueryWhere(source));
            // DoQueryCount and DoQueryAny apply the same filter as DoQueryWhere: three numbers
            // pass, so Any is true.
            Assert.Equal(3, query.DoQueryCount(source));
            Assert.True(query.DoQueryAny(source));
            // No number exceeds 6, so Any is false.
            Assert.False(new Query<int>(n => n > 6).DoQueryAny(source));
        }

        [Fact]
        public void CriteriaCombineWithAndOrAndInvocation()
        {
            var source = Numbers.AsQueryable();

            Assert.Equal(new[] { 4, 5, 6 }, new Query<int>(new AtLeast(4)).DoQueryWhere(source));
            Assert.Equal(new[] { 2, 4, 6 }, new Query<int>(new Even()).DoQueryWhere(source));
            // & keeps what both keep: 4 and 6.
            Assert.Equal(new[] { 4, 6 }, new Query<int>(new AtLeast(4) & new Even()).DoQueryWhere(source));
            // | keeps what either keeps: 2 from Even plus 4, 5 and 6 from AtLeast.
            Assert.Equal(new[] { 2, 4, 5, 6 }, new Query<int>(new AtLeast(4) | new Even()).DoQueryWhere(source));
            // Criteria passed separately are joined like &: only 6 is both at least 5 and even.
            Assert.Equal(new[] { 6 }, new Query<int>(new AtLeast(5), new Even()).DoQueryWhere(source));
        }

        [Fact]
        public void RegisterCriteriaKeepTheirAccountOrJob()
        {
            var accounts = new[] { new PAccountRegister { AccountId = 1 }, new PAccountRegister { AccountId = 2 } }.AsQueryable();
            var jobs = new[] { new PJobRegister { JobId = 7 }, new PJobRegister { JobId = 8 } }.AsQueryable();

            // Each register criterion filters on its own id field: account 2 and job 7 alone come
            // back.
            Assert.Equal(new[] { 2 }, new Query<PAccountRegister>(new PAccountRegisterAccountIdCriterion(2)).DoQueryWhere(accounts).Select(a => a.AccountId));
            Assert.Equal(new[] { 7 }, new Query<PJobRegister>(new PJobRegisterJobIdCriterion(7)).DoQueryWhere(jobs).Select(j => j.JobId));
        }

        [Fact]
        public void UserAuditDateRangeIncludesBothEndsAsFullDateTimes()
        {
            var audits = new[]
            {
                new PUserAudit { RecordID = 1, DateOccurred = new DateTime(2024, 3, 1, 0, 0, 0) },
                new PUserAudit { RecordID = 2, DateOccurred = new DateTime(2024, 3, 31, 0, 0, 0) },
                new PUserAudit { RecordID = 3, DateOccurred = new DateTime(2024, 3, 31, 9, 30, 0) },
                new PUserAudit { RecordID = 4, DateOccurred = new DateTime(2024, 2, 29, 23, 59, 59) }
            }.AsQueryable();

            // The end bound is the end date at midnight, not the end of that day. The 9:30 audit
            // on the last day drops out while the midnight one stays, and the last second before
            // the start is out as well.
            var found = new Query<PUserAudit>(new PUserAuditInDateRangeCriterion(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31))).DoQueryWhere(audits);

            Assert.Equal(new[] { 1, 2 }, found.Select(a => a.RecordID));
        }

        private sealed class Preferences : IIntCompanyPreferences
        {
            /// <summary>
            /// Day counts for the three age period boundaries; Age only turns off UseDailyAging for
            /// the monthly test.
            /// </summary>
            public int DaysInFirstAgePeriod { get; set; } = 30;

            public int DaysInSecondAgePeriod { get; set; } = 60;

            public int DaysInThirdAgePeriod { get; set; } = 90;

            public bool UseDailyAging { get; set; } = true;

            public int IdentifyAgeByMonthNumber { get; set; }

            public bool UseAlphaAccountIdentifier { get; set; }

            public bool DisplayPayee { get; set; }
        }

        private sealed class Item : IAgedItem
        {
            public DateTime DateOccurred { get; set; }

            public DateTime? DueDate { get; set; }

            /// <summary>
            /// Ageing moves BalanceDue and its foreign amount into one period pair; the daily test
            /// expects 100 and 70 in Period1 and Period1Foreign.
            /// </summary>
            public decimal BalanceDue { get; set; } = 100m;

            public decimal? BalanceDueForeign { get; set; } = 70m;

            public decimal Period1 { get; set; }

            public decimal Period2 { get; set; }

            public decimal Period3 { get; set; }

            public decimal Period4 { get; set; }

            public decimal? Period1Foreign { get; set; }

            public decimal? Period2Foreign { get; set; }

            public decimal? Period3Foreign { get; set; }

            public decimal? Period4Foreign { get; set; }

            /// <summary>
            /// Reports the first period holding a non-zero amount, or 0 when ageing set none. This
            /// happens for an invoice-terms item with no due date.
            /// </summary>
            public int Period => Period1 != 0 ? 1 : Period2 != 0 ? 2 : Period3 != 0 ? 3 : Period4 != 0 ? 4 : 0;
        }

        /// <summary>
        /// The 15:00 time does not push an item dated exactly 30 days earlier out of the first
        /// period, so ageing here goes by day.
        /// </summary>
        private static readonly DateTime AsOf = new DateTime(2024, 6, 30, 15, 0, 0);

        /// <summary>
        /// Ages a fresh item with the given dates and returns the period it landed in; daily ageing
        /// is the default.
        /// </summary>
        private static int Age(bool useInvoiceTerms, DateTime dateOccurred, DateTime? dueDate, bool daily = true)
        {
            var item = new Item { DateOccurred = dateOccurred, DueDate = dueDate };
            AgeingHelper.SetItemPeriod(useInvoiceTerms, item, AsOf, new Preferences { UseDailyAging = daily });
            return item.Period;
        }

        [Fact]
        public void DailyAgeingByDateOccurredUsesTheThreeAgePeriodSettings()
        {
            // Period boundaries: 31 May, 1 May and 1 April 2024.
            Assert.Equal(1, Age(false, new DateTime(2024, 5, 31), null));
            // Traced in days back from the as-of day: 30 is still period 1 and 31 is period 2. 60
            // is still period 2 and 61 is period 3. 91 is period 4.
            Assert.Equal(2, Age(false, new DateTime(2024, 5, 30), null));
            Assert.Equal(2, Age(false, new DateTime(2024, 5, 1), null));
            Assert.Equal(3, Age(false, new DateTime(2024, 4, 30), null));
            Assert.Equal(4, Age(false, new DateTime(2024, 3, 31), null));

            var item = new Item { DateOccurred = new DateTime(2024, 6, 1) };
            // With default Preferences only the matching pair is written: Period2 stays 0 and
            // Period2Foreign stays null.
            AgeingHelper.SetItemPeriod(false, item, AsOf, new Preferences());
            Assert.Equal((100m, 70m, 0m, null), (item.Period1, item.Period1Foreign, item.Period2, item.Period2Foreign));
        }

        [Fact]
        public void DailyAgeingByInvoiceTermsAgesFromTheDueDate()
        {
            // Not yet due goes to the first period; boundaries are 30 June, 31 May and 1 May 2024.
            Assert.Equal(1, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 7, 15)));
            // Due on the as-of day counts as period 1. Due 30 days before it is period 2, 60 days
            // before is period 3, and 61 days before is period 4.
            Assert.Equal(1, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 6, 30)));
            Assert.Equal(2, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 5, 31)));
            Assert.Equal(3, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 5, 1)));
            Assert.Equal(4, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 4, 30)));
            // With invoice terms and no due date, the item lands in no period.
            Assert.Equal(0, Age(true, new DateTime(2020, 1, 1), null));
        }

        [Fact]
        public void MonthlyAgeingUsesTheFirstDaysOfTheLastThreeMonths()
        {
            // Monthly ageing goes by calendar month. From the first of the as-of month is period
            // 1, the month before is period 2, the one before that is period 3, and anything
            // earlier is period 4.
            Assert.Equal(1, Age(false, new DateTime(2024, 6, 1), null, daily: false));
            Assert.Equal(2, Age(false, new DateTime(2024, 5, 31), null, daily: false));
            Assert.Equal(3, Age(false, new DateTime(2024, 4, 1), null, daily: false));
            Assert.Equal(4, Age(false, new DateTime(2024, 3, 31), null, daily: false));
            // With invoice terms, monthly ageing goes by the due date: one due in the middle of
            // the month before is period 2.
            Assert.Equal(2, Age(true, new DateTime(2020, 1, 1), new DateTime(2024, 5, 15), daily: false));
        }

        [Fact]
        public void LastYearKeepsTheLastDayOfFebruary()
        {
            // Away from February, the day and month carry over to the year before.
            Assert.Equal(new DateTime(2023, 6, 30), DateHelper.GetLastYear(new DateTime(2024, 6, 30)));
            // The last day of February maps to the last day of February a year earlier, which can
            // be the 29th.
            Assert.Equal(new DateTime(2024, 2, 29), DateHelper.GetLastYear(new DateTime(2025, 2, 28)));
            // Going back from a 29 February gives the 28th.
            Assert.Equal(new DateTime(2023, 2, 28), DateHelper.GetLastYear(new DateTime(2024, 2, 29)));
        }

        [Fact]
        public void FirstDayOfThisMonthDropsTheDayAndTime()
        {
            // The time of day is dropped along with the day.
            Assert.Equal(new DateTime(2024, 2, 1), DateUtility.GetFirstDayOfThisMonth(new DateTime(2024, 2, 29, 18, 45, 0)));
        }
    }
}
