/*
 * Tests the payroll presentation services, reports and helpers against company files filled with
 * SQL rows. PayrollRows builds employees, funds, categories and pays with parameterised inserts,
 * so each class seeds only the rows its assertions count. The three fixture-based classes share
 * one CompanyFileFixture per class, and xUnit runs their constructors again before every test. For
 * that reason the category tests insert with ON CONFLICT DO NOTHING, and the report tests delete
 * the tables they seed before inserting again. PayrollHelperTests uses no database and calls the
 * static helpers directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.PayrollCategories;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// Rows that the payroll tests insert: employees (card type 17) with payroll details, payroll
    /// categories, and employee payments (business event type 17) with their lines.
    /// </summary>
    internal static class PayrollRows
    {
        /// <summary>
        /// Inserts two rows: the card, whose identifier is "EMP" followed by the id, and its
        /// payroll details, whose RecordID and EmployeeId both equal the id. Every employee gets
        /// the same salary, hourly rate, pay frequency 1 and employment basis 0; only the email,
        /// fund and "MEM-" membership number differ.
        /// </summary>
        public static void Employee(CompanyFileFixture fixture, int id, string lastName, string firstName, int fundId, string email)
        {
            // The last name goes in Name and the first name in Name2; reports expect "Name, Name2"
            // and the pay cheque expects the two the other way round.
            fixture.Execute("INSERT INTO \"Card\" (\"RecordID\", \"CardType\", \"Name\", \"Name2\", \"CardIdentifier\", \"IsVisible\", \"IsIndividual\", \"DisplayInLocalCurrency\", \"Created\", \"LastModified\") "
                + "VALUES (@Id, 17, @LastName, @FirstName, @Identifier, true, true, false, @Now, @Now)",
                new { Id = id, LastName = lastName, FirstName = firstName, Identifier = "EMP" + id, Now = DateTime.Now });
            fixture.Execute("INSERT INTO \"EmployeePayrollDetails\" (\"RecordID\", \"EmployeeId\", \"WagesExpenseAccountId\", \"Gender\", \"EmploymentBasis\", \"EmploymentCategory\", \"EmploymentStatus\", \"PaySlipDelivery\", \"PaySlipEmail\", "
                + "\"PayBasis\", \"AnnualSalary\", \"HourlyRate\", \"PayFrequency\", \"WeeklyPayPeriodHours\", \"WithholdingVariationRate\", \"TotalRebates\", \"ExtraTax\", \"BillingRate\", \"CostPerHour\", \"IsReportable\", \"LastModified\", "
                + "\"SuperannuationFundId\", \"SuperannuationFundMembershipNumber\") "
                + "VALUES (@Id, @Id, 1, 0, 0, 0, 0, 0, @Email, 1, 52000, 25, 1, 38, 0, 0, 0, 0, 0, false, @Now, @FundId, @Membership)",
                new { Id = id, Email = email, FundId = fundId, Membership = "MEM-" + id, Now = DateTime.Now });
        }

        /// <summary>
        /// The name is stored both as Description and as SuperProductName, and the employer
        /// membership number is "EMPR-" followed by the id.
        /// </summary>
        public static void Fund(CompanyFileFixture fixture, int id, string name)
        {
            fixture.Execute("INSERT INTO \"SuperannuationFund\" (\"RecordID\", \"Description\", \"EmployerMembershipNumber\", \"SuperProductId\", \"SuperProductName\", \"IsSystem\", \"LastModified\", \"FundType\", \"IsPaySuperFund\") "
                + "VALUES (@Id, @Name, @Employer, @Product, @Name, false, @Now, 0, false)",
                new { Id = id, Name = name, Employer = "EMPR-" + id, Product = "PRD" + id, Now = DateTime.Now });
        }

        /// <summary>
        /// Wage type and contribution basis stay NULL unless given, and both STP categories default
        /// to 0.
        /// </summary>
        public static void Category(CompanyFileFixture fixture, int id, int type, string description, int? wageType = null, int? contributionBasis = null, int stpCategory = 0, int stp2Category = 0)
        {
            fixture.Execute("INSERT INTO \"PayrollCategory\" (\"RecordID\", \"Type\", \"Description\", \"IsSystem\", \"LastModified\", \"StpCategory\", \"Stp2Category\", \"WageType\", \"CalculationBasis\", \"ContributionBasis\", \"PrintOnPayAdvice\") "
                + "VALUES (@Id, @Type, @Description, false, @Now, @StpCategory, @Stp2Category, @WageType, 0, @ContributionBasis, true)",
                new { Id = id, Type = type, Description = description, WageType = wageType, ContributionBasis = contributionBasis, StpCategory = stpCategory, Stp2Category = stp2Category, Now = DateTime.Now });
        }

        /// <summary>
        /// The pay number becomes the event's Description, its net pay the cached amount, and its
        /// date both the pay period start and end; a new Guid is its UID. Each line tuple is
        /// inserted with the given RecordID and linked to this event.
        /// </summary>
        public static void Pay(CompanyFileFixture fixture, int id, int cardId, DateTime date, string number, decimal netPay, int deliveryAction, params (int Id, int Type, int CategoryId, decimal? Amount, decimal? Hours)[] lines)
        {
            fixture.Execute("INSERT INTO \"BusinessEvent\" (\"RecordID\", \"Type\", \"DateOccurred\", \"DateOccurredIs13Period\", \"IsEditable\", \"IsDeletable\", \"IsSystem\", \"IsExcludedFromReportablePayments\", \"LastModified\", "
                + "\"CardId\", \"Description\", \"CachedAmount\", \"CachedTaxAmount\", \"PayPeriodStart\", \"PayPeriodEnd\", \"DeliveryAction\", \"DeliveryIntention\", \"UID\") "
                + "VALUES (@Id, 17, @Date, false, true, true, false, false, @Now, @CardId, @Number, @NetPay, 0, @Date, @Date, @DeliveryAction, 0, @Uid)",
                new { Id = id, Date = date, CardId = cardId, Number = number, NetPay = netPay, DeliveryAction = deliveryAction, Uid = Guid.NewGuid(), Now = DateTime.Now });
            // With no lines, only the event row is inserted.
            foreach (var line in lines)
            {
                fixture.Execute("INSERT INTO \"EmployeePaymentEventLine\" (\"RecordID\", \"Type\", \"Amount\", \"Hours\", \"EmployeePaymentEventId\", \"PayrollCategoryId\", \"IsLiabilityPaid\") "
                    + "VALUES (@Id, @Type, @Amount, @Hours, @EventId, @CategoryId, false)",
                    new { line.Id, line.Type, line.Amount, line.Hours, EventId = id, line.CategoryId });
            }
        }
    }

    /// <summary>
    /// The payroll service's category summaries, classifications and funds, built through the
    /// host's resolution, with the rules they rest on.
    /// </summary>
    public class PayrollCategorySummaryTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;
        private readonly IPresentationPayrollService _service;

        /// <summary>
        /// Runs before every test on the shared fixture, so the category insert must tolerate the
        /// rows already being there from an earlier test.
        /// </summary>
        public PayrollCategorySummaryTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            _service = fixture.CompanyFile.Application.CreateService<IPresentationPayrollService>(fixture.CompanyFile);
            // Categories 1 to 3 share type 2 and have wage types 0, 1 and NULL. Categories 4 and 5
            // carry contribution bases 0 and 1. Each row's STP category runs 1 to 7 and its STP2
            // category 11 to 17.
            fixture.Execute("INSERT INTO \"PayrollCategory\" (\"RecordID\", \"Type\", \"Description\", \"IsSystem\", \"LastModified\", \"StpCategory\", \"Stp2Category\", \"WageType\", \"CalculationBasis\", \"ContributionBasis\") "
                + "VALUES (1, 2, 'Base Salary', false, now(), 1, 11, 0, NULL, NULL), (2, 2, 'Tool Allowance', false, now(), 2, 12, 1, NULL, NULL), (3, 2, 'Overtime', false, now(), 3, 13, NULL, NULL, NULL), "
                + "(4, 8, 'Salary Sacrifice', false, now(), 4, 14, NULL, 1, 0), (5, 10, 'Superannuation Guarantee', false, now(), 5, 15, NULL, 1, 1), (6, 3, 'Union Fees', false, now(), 6, 16, NULL, 0, NULL), "
                + "(7, 7, 'PAYG Withholding', false, now(), 7, 17, NULL, NULL, NULL) ON CONFLICT DO NOTHING");
        }

        [Fact]
        public void ListsClassificationsAndFunds()
        {
            // These rows and the two funds are inserted without ON CONFLICT; this test is the only
            // one in the class that adds them.
            _fixture.Execute("INSERT INTO \"EmploymentClassification\" (\"RecordID\", \"Description\", \"LastModified\") VALUES (1, 'Clerk', now()), (2, 'Manager', now())");
            PayrollRows.Fund(_fixture, 1, "Alpha Super");
            PayrollRows.Fund(_fixture, 2, "Beta Super");

            // Ordered by Id in the test, so the service's own order is not compared.
            Assert.Equal(new[] { (1, "Clerk"), (2, "Manager") }, _service.GetEmploymentClassificationSummary().Select(c => (c.Id, c.Description)).OrderBy(c => c.Id));
            Assert.Equal(new[] { (1, "Alpha Super", "EMPR-1"), (2, "Beta Super", "EMPR-2") },
                _service.GetSuperannuationFundSummary().Select(f => (f.Id, f.Description, f.EmployerMembershipNumber)).OrderBy(f => f.Item1));
        }

        [Fact]
        public void OnlyWageTypeZeroIsGross()
        {
            // Dictionary equality also checks that the wages summary returns exactly categories 1
            // to 3, the three of type 2.
            var wages = _service.GetWagesPayrollCategorySummary().ToDictionary(w => w.Id, w => w.WageType);

            // Wage type 0 maps to Gross, and both 1 and NULL are expected as Allowance.
            Assert.Equal(new Dictionary<int, WagePayrollCategoryType>
            {
                [1] = WagePayrollCategoryType.Gross,
                [2] = WagePayrollCategoryType.Allowance,
                [3] = WagePayrollCategoryType.Allowance
            }, wages);
        }

        [Fact]
        public void StpCategoryFollowsThePhaseTheCompanyIsRegisteredFor()
        {
            // Before the company property exists, StpCategory is read from the StpCategory column:
            // 1, 2, 3 for the wages and 6 for the only deduction category.
            Assert.Equal(new[] { 1, 2, 3 }, _service.GetWagesPayrollCategorySummary().OrderBy(w => w.Id).Select(w => (int)w.StpCategory));
            Assert.Equal(new[] { 6 }, _service.GetDeductionPayrollCategorySummary().Select(d => (int)d.StpCategory));

            // The row stays in the shared fixture for the rest of the class; the other tests here
            // read no STP category.
            _fixture.Execute("INSERT INTO \"CompanyProperty\" (\"Type\", \"Name\", \"ValueBool\") VALUES (4, 'STP2RegisterTimestamp', true)");

            // With the property set, the same categories report their Stp2Category values instead:
            // 11 to 13, 14 and 15 for superannuation, and 17 for taxes.
            Assert.Equal(new[] { 11, 12, 13 }, _service.GetWagesPayrollCategorySummary().OrderBy(w => w.Id).Select(w => (int)w.StpCategory));
            Assert.Equal(new[] { 14, 15 }, _service.GetSuperannuationPayrollCategorySummary().OrderBy(s => s.Id).Select(s => (int)s.StpCategory));
            Assert.Equal(new[] { 17 }, _service.GetTaxesPayrollCategorySummary().Select(t => (int)t.StpCategory));
        }

        [Fact]
        public void SuperannuationSummaryKeepsOnlyTheSuperannuationTypes()
        {
            var super = _service.GetSuperannuationPayrollCategorySummary().OrderBy(s => s.Id).ToList();

            // Only categories 4 and 5 come back; contribution basis 0 is expected as Gross and 1
            // as BasicLeaveLoading.
            Assert.Equal(new[] { (4, SuperannuationContributionBasis.Gross), (5, SuperannuationContributionBasis.BasicLeaveLoading) },
                super.Select(s => (s.Id, s.ContributionBasis)));
        }
    }

    /// <summary>
    /// The payroll reports over a date range, and the pay slips to print and to email.
    /// </summary>
    public class PayrollReportTests : IClassFixture<CompanyFileFixture>
    {
        private readonly IPresentationPayrollService _service;
        private readonly CompanyFileFixture _fixture;

        public PayrollReportTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
            _service = fixture.CompanyFile.Application.CreateService<IPresentationPayrollService>(fixture.CompanyFile);
            // Empties every table this class seeds, so updates made by an earlier test (hidden
            // cards, changed pay frequency, extra lines) never carry over.
            fixture.Execute("DELETE FROM \"BusinessEvent\"; DELETE FROM \"EmployeePaymentEventLine\"; DELETE FROM \"Card\"; DELETE FROM \"EmployeePayrollDetails\"; DELETE FROM \"PayrollCategory\"; DELETE FROM \"SuperannuationFund\"");
            PayrollRows.Fund(fixture, 1, "Alpha Super");
            PayrollRows.Employee(fixture, 1, "Smith", "Jane", 1, "jane@example.test");
            PayrollRows.Employee(fixture, 2, "Brown", "Tom", 1, "tom@example.test");
            PayrollRows.Category(fixture, 1, 2, "Base Salary", wageType: 0);
            PayrollRows.Category(fixture, 2, 7, "PAYG Withholding");
            PayrollRows.Category(fixture, 3, 10, "Superannuation Guarantee", contributionBasis: 3);
            // Pay 101 for employee 1: a wage line of 1000 for 38 hours, tax of 200 and
            // superannuation of 95, with net pay 800 = 1000 - 200. Its delivery action 1 is the
            // one the pay slip test expects to print.
            PayrollRows.Pay(fixture, 101, 1, new DateTime(2025, 3, 7), "CHQ1001", 800, 1, (1, 1, 1, 1000m, 38m), (2, 2, 2, 200m, null), (3, 9, 3, 95m, null));
            // Pay 102 for employee 2: 1500 for 76 hours, tax 300 and superannuation 142.5, with
            // net 1200. Delivery action 2 marks it as the slip to email.
            PayrollRows.Pay(fixture, 102, 2, new DateTime(2025, 3, 14), "CHQ1002", 1200, 2, (4, 1, 1, 1500m, 76m), (5, 2, 2, 300m, null), (6, 9, 3, 142.5m, null));
        }

        [Fact]
        public void ReportsThePaysOfTheRangeAndNothingForAnEmptyOne()
        {
            var from = new DateTime(2025, 3, 1);
            var to = new DateTime(2025, 3, 31);

            // Rows are expected sorted by "last, first" name, so employee 2 comes first; wages,
            // taxes and net pay are the line totals of each pay.
            Assert.Equal(new[] { ("Brown, Tom", 1500m, 300m, 1200m), ("Smith, Jane", 1000m, 200m, 800m) },
                _service.GetRFEmployeesActivitySummary(from, to).Select(a => (a.EmployeeName, a.Wages, a.Taxes, a.NetPay)));
            // The amounts are the two superannuation lines, and the fund name is the one passed to
            // Fund for fund 1.
            Assert.Equal(new[] { ("Smith, Jane", 95m, "Alpha Super"), ("Brown, Tom", 142.5m, "Alpha Super") },
                _service.GetRFSuperannuationAccrualByFundDetail(from, to).OrderBy(s => s.Amount).Select(s => (s.EmployeeName, s.Amount, s.FundDetails.Name)));
            // Per category: 1000 + 1500 = 2500 over 38 + 76 = 114 hours, 200 + 300 = 500, and 95 +
            // 142.5 = 237.5. Lines stored with NULL hours are expected as 0.
            Assert.Equal(new[] { (1, 2500m, 114m), (2, 500m, 0m), (3, 237.5m, 0m) },
                _service.GetRFPayrollSummary(from, to).OrderBy(p => p.Id).Select(p => (p.Id, p.Amount.Value, p.Hours)));

            // A range with no pays is expected to give empty results, not rows of zeros.
            var empty = new DateTime(2020, 3, 1);
            Assert.Empty(_service.GetRFEmployeesActivitySummary(empty, empty.AddDays(30)));
            Assert.Empty(_service.GetRFSuperannuationAccrualByFundDetail(empty, empty.AddDays(30)));
            Assert.Empty(_service.GetRFPayrollSummary(empty, empty.AddDays(30)));
        }

        [Fact]
        public void ExpenseLinesWithoutAnExpenseAccountLoadWithNoKey()
        {
            _fixture.Execute("INSERT INTO \"EmployeePaymentEventLine\" (\"RecordID\", \"Type\", \"Amount\", \"EmployeePaymentEventId\", \"PayrollCategoryId\", \"IsLiabilityPaid\") VALUES (7, 5, 20, 101, 3, false)");
            // The using block disposes the context even if an assertion fails.
            using (var context = DataContextFactory.GetEFContext(_fixture.CompanyFile))
            {
                var lines = context.GetTable<PEmployeePaymentEventLineBase>();
                // Two superannuation expense lines are expected, the number of superannuation
                // lines seeded by the two pays, and neither has an expense account key.
                var superLines = lines.OfType<PEmployeePaymentEventSuperannuationExpenseLine>().ToList();
                Assert.Equal(2, superLines.Count);
                Assert.All(superLines, l => Assert.Null(l.ExpenseAccountId));
                // The single plain expense line is the one inserted above, and it also loads with
                // a null key.
                Assert.Null(Assert.Single(lines.OfType<PEmployeePaymentEventExpenseLine>().ToList()).ExpenseAccountId);
            }
        }

        [Fact]
        public void PaySlipsToPrintAndToEmailFollowWhatWasDoneWithThem()
        {
            var from = new DateTime(2025, 3, 1);
            var to = new DateTime(2025, 3, 31);

            // Only pay 101 is expected to print; its amount is the net pay 800 and the card name
            // is in "last, first" form.
            var printed = Assert.Single(_service.GetEmployeePaySlipsToBePrinted(null, null, null, null, null, null, from, to, null, false));
            Assert.Equal(("CHQ1001", "Smith, Jane", 800m), (printed.EventIdentifier, printed.CardName, printed.Amount.Value));
            // Only pay 102 is expected to email, with the address taken from employee 2's payroll
            // details.
            var emailed = Assert.Single(_service.GetEmployeePaySlipsToBeEmailed(null, null, null, null, null, null, from, to, null, false));
            Assert.Equal(("CHQ1002", "Brown, Tom", "tom@example.test"), (emailed.EventIdentifier, emailed.CardName, emailed.EmailAddress));
            // With the last argument true, the expected print list switches to pay 102.
            Assert.Equal(new[] { "CHQ1002" }, _service.GetEmployeePaySlipsToBePrinted(null, null, null, null, null, null, from, to, null, true).Select(p => p.EventIdentifier));
            // An identifier range from CHQ1002 to CHQ1009 leaves out CHQ1001, the only pay to
            // print.
            Assert.Empty(_service.GetEmployeePaySlipsToBePrinted(null, "CHQ1002", "CHQ1009", null, null, null, from, to, null, false));
        }

        [Fact]
        public void ThePayChequeNamesAnIndividualEmployeeByGivenNameThenSurname()
        {
            // The company preferences row is added before the cheque is read.
            TestRows.Insert(_fixture, "CompanyPreferences", new { RecordID = 1 });

            // The form id 101 is the RecordID of pay 101.
            var cheque = (FrmLaserChequePayCheque)Assert.Single(_service.GetLaserChequePayChequeDetails(new HostFormFilterParameters { FormIds = new[] { 101 } }));
            // Unlike the reports' "last, first" form, the cheque expects "first last" for both
            // names.
            Assert.Equal(("Jane Smith", "Jane Smith"), (cheque.EmployeeName, cheque.ContactName));
        }

        [Fact]
        public void EmployeesByPayFrequencyAreFilteredByFrequencyEmploymentBasisAndStatus()
        {
            // Employee 2 is moved to pay frequency 4 with employment basis 1; employee 1 keeps
            // frequency 1 and basis 0.
            _fixture.Execute("UPDATE \"EmployeePayrollDetails\" SET \"PayFrequency\" = 4, \"EmploymentBasis\" = 1 WHERE \"EmployeeId\" = 2");

            // With type and status Unknown, only frequency is filtered, and employee 1 is the only
            // one left on frequency 1.
            Assert.Equal(new[] { 1 }, _service.GetEmployeeIdsByPaymentFrequency((EmployeePaymentFrequency)1, PayrollEmploymentType.Unknown, PayrollEmploymentStatus.Unknown, null, null, null, null, null, true));
            // Employee 2 now matches on frequency, basis and status 0.
            Assert.Equal(new[] { 2 }, _service.GetEmployeeIdsByPaymentFrequency((EmployeePaymentFrequency)4, (PayrollEmploymentType)1, (PayrollEmploymentStatus)0, null, null, null, null, null, true));
            // Employee 1 is on frequency 1 but has basis 0, not 1, so nobody matches.
            Assert.Empty(_service.GetEmployeeIdsByPaymentFrequency((EmployeePaymentFrequency)1, (PayrollEmploymentType)1, PayrollEmploymentStatus.Unknown, null, null, null, null, null, true));
        }

        [Fact]
        public void EmployeesByPayFrequencyKeepTheInactiveOnlyWhenTheyAreNotIgnored()
        {
            _fixture.Execute("UPDATE \"Card\" SET \"IsVisible\" = false WHERE \"RecordID\" = 2");

            // With the last argument true, the hidden card 2 is left out.
            Assert.Equal(new[] { 1 }, _service.GetEmployeeIdsByPaymentFrequency((EmployeePaymentFrequency)1, PayrollEmploymentType.Unknown, PayrollEmploymentStatus.Unknown, null, null, null, null, null, true));
            // With false, the hidden employee is kept; the test sorts because the order is not
            // compared.
            Assert.Equal(new[] { 1, 2 }, _service.GetEmployeeIdsByPaymentFrequency((EmployeePaymentFrequency)1, PayrollEmploymentType.Unknown, PayrollEmploymentStatus.Unknown, null, null, null, null, null, false).OrderBy(id => id));
        }

        [Fact]
        public void ListsTheEmployeesWithTheirSuperFundsActiveOnlyUnlessAsked()
        {
            // Expected sorted by "last, first" name; each employee's fund and "MEM-" number come
            // from the seeded payroll details.
            Assert.Equal(new[] { ("Brown, Tom", "Alpha Super", "MEM-2"), ("Smith, Jane", "Alpha Super", "MEM-1") },
                _service.GetEmployeeSuperFundSummary(null, null, null, null, null, false).Select(e => (e.EmployeeName, e.SuperannuationFundName, e.SuperannuationFundMembershipNumber)));
            // The first argument narrows the list to card 1.
            Assert.Equal(new[] { 1 }, _service.GetEmployeeSuperFundSummary(1, null, null, null, null, false).Select(e => e.CardId));

            _fixture.Execute("UPDATE \"Card\" SET \"IsVisible\" = false WHERE \"RecordID\" = 2");
            // With the last argument false, the hidden card 2 drops out.
            Assert.Equal(new[] { 1 }, _service.GetEmployeeSuperFundSummary(null, null, null, null, null, false).Select(e => e.CardId));
            // With true, the hidden employee is kept, and the name order still puts card 2 first.
            Assert.Equal(new[] { 2, 1 }, _service.GetEmployeeSuperFundSummary(null, null, null, null, null, true).Select(e => e.CardId));
        }
    }

    /// <summary>
    /// The timesheet, reportable payments and contractor payments services, and the payroll
    /// categories report.
    /// </summary>
    public class PayrollOtherServiceTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        /// <summary>
        /// Unlike the other fixture classes, nothing is reseeded; each test inserts rows under
        /// RecordIDs the others do not use, because the shared file keeps them.
        /// </summary>
        public PayrollOtherServiceTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void TimesheetListsTheEmployeesHoursOfTheWeek()
        {
            var service = _fixture.CompanyFile.Application.CreateService<IPresentationTimesheetService>(_fixture.CompanyFile);
            // Entries 1 and 2 belong to employee 5 and fall in the week asked for; entry 3 belongs
            // to employee 6.
            _fixture.Execute("INSERT INTO \"TimesheetEntry\" (\"RecordID\", \"Hours\", \"Date\", \"HoursPaid\", \"EmployeeId\", \"HourlyWagesPayrollCategoryId\", \"LastModified\", \"Notes\") VALUES "
                + "(1, 7.5, '2025-03-04', 0, 5, 1, now(), 'Tuesday'), (2, 8, '2025-03-03', 8, 5, 1, now(), 'Monday'), (3, 6, '2025-03-05', 0, 6, 1, now(), 'Other')");

            // Expected in date order, so the entry inserted second comes first; Hour and HoursPaid
            // come from the Hours and HoursPaid columns.
            Assert.Equal(new[] { ("Monday", 8m, 8m), ("Tuesday", 7.5m, 0m) },
                service.GetTimesheetSummary(5, null, new DateTime(2025, 3, 3), new DateTime(2025, 3, 9)).Select(t => (t.Notes, t.Hour, t.HoursPaid)));
            // A week with no entries gives an empty list.
            Assert.Empty(service.GetTimesheetSummary(5, null, new DateTime(2020, 3, 2), new DateTime(2020, 3, 8)));
        }

        [Fact]
        public void ContractorAndReportablePaymentsListTheFlaggedPurchases()
        {
            _fixture.Execute("INSERT INTO \"Card\" (\"RecordID\", \"CardType\", \"CompanyName\", \"CardIdentifier\", \"IsVisible\", \"IsIndividual\", \"DisplayInLocalCurrency\", \"Created\", \"LastModified\") VALUES "
                + "(30, 16, 'Acme Builders', 'SUP001', true, false, false, now(), now()), (31, 16, 'Bolt Electrical', 'SUP002', true, false, false, now(), now())");
            _fixture.Execute("INSERT INTO \"TaxCode\" (\"RecordID\", \"Rate\", \"Threshold\", \"TaxCodeType\", \"IncludeInGstReturn\", \"IsSystem\", \"CollectedBehaviour\", \"PayedBehaviour\", \"LastModified\") VALUES "
                + "(1, 10, 0, 1, true, false, 0, 0, now()), (2, 47, 0, 2, true, false, 0, 0, now())");
            // Only card 30's buying details are flagged reportable and carry an ABN; card 31 has
            // neither.
            _fixture.Execute("INSERT INTO \"SupplierBuyingDetails\" (\"RecordID\", \"SupplierId\", \"PurchaseLayoutType\", \"DeliveryType\", \"BillingRate\", \"UseSupplierTaxCode\", \"CreditLimit\", \"CreditLimitForeign\", \"TermsId\", \"TaxCodeId\", \"FreightTaxCodeId\", \"IsReportable\", \"ABNNumber\") VALUES "
                + "(1, 30, 0, 0, 0, false, 0, 0, 1, 1, 1, true, '51 824 753 556'), (2, 31, 0, 0, 0, false, 0, 0, 1, 1, 1, false, NULL)");
            // Events 201 and 202 are flagged TaxablePaymentsReporting; event 203 of card 31 is
            // not.
            _fixture.Execute("INSERT INTO \"BusinessEvent\" (\"RecordID\", \"Type\", \"DateOccurred\", \"DateOccurredIs13Period\", \"IsEditable\", \"IsDeletable\", \"IsSystem\", \"IsExcludedFromReportablePayments\", \"LastModified\", \"CardId\", \"Description\", \"Memo\", \"CachedAmount\", \"CachedTaxAmount\", \"AppliedAmount\", \"TaxablePaymentsReporting\") VALUES "
                + "(201, 7, '2025-03-10', false, true, true, false, false, now(), 30, 'P0001', 'Framing', 1000, 100, 1100, true), "
                + "(202, 4, '2025-03-12', false, true, true, false, false, now(), 31, 'SM0001', 'Wiring', 500, 0, 0, true), "
                + "(203, 7, '2025-03-13', false, true, true, false, false, now(), 31, 'P0002', 'Cable', 80, 8, 0, false)");
            _fixture.Execute("INSERT INTO \"TaxTransaction\" (\"RecordID\", \"Date\", \"TaxCodeId\", \"IsCollected\") VALUES (1, '2025-03-10', 1, false), (2, '2025-03-12', 2, false)");
            // Event 202's line uses tax code 2 at rate 47, so its component below holds 235 = 47%
            // of 500.
            _fixture.Execute("INSERT INTO \"BusinessEventLine\" (\"RecordID\", \"Type\", \"LineNumber\", \"ParentBusinessEventId\", \"Amount\", \"TaxTransactionId\") VALUES (201, 11, 1, 201, 1000, 1), (202, 8, 1, 202, 500, 2)");
            _fixture.Execute("INSERT INTO \"TaxTransactionComponent\" (\"RecordID\", \"Type\", \"TaxTransactionId\", \"TaxCodeId\", \"Amount\", \"AmountForeign\", \"Rate\", \"Threshold\", \"ThresholdForeign\", \"CalculatedTaxAmount\", \"TaxBasisAmount\", \"TaxBasisAmountForeign\", \"CalculatedTaxAmountForeign\") VALUES "
                + "(1, 0, 1, 1, 100, 0, 10, 0, 0, 100, 1000, 0, 0), (2, 0, 2, 2, 235, 0, 47, 0, 0, 235, 500, 0, 0)");

            var contractors = _fixture.CompanyFile.Application.CreateService<IContractorPaymentsService>(_fixture.CompanyFile);
            // Card 30 totals 1000 + 100 tax = 1100. Card 31 totals 500 + 235 = 735, with the 235
            // reported as the no-ABN amount; event 203's 80 is not in card 31's total.
            Assert.Equal(new[] { (30, 1100m, 100m, 0m), (31, 735m, 0m, 235m) },
                contractors.RunReport(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31)).Select(t => (t.CardId, t.PurchaseValueTotal, t.PurchaseTaxTotal, t.PurchaseNoAbnTotal)));
            // A range with no purchases gives an empty report.
            Assert.Empty(contractors.RunReport(new DateTime(2020, 3, 1), new DateTime(2020, 3, 31)));

            var reportable = _fixture.CompanyFile.Application.CreateService<IPresentationReportablePaymentsService>(_fixture.CompanyFile);
            var march = new HostReviewReportableTransactionsFilter { FromDate = new DateTime(2025, 3, 1), ToDate = new DateTime(2025, 3, 31), ShowUnpaidPurchases = true };
            // All three events are listed, including 203 at 80 + 8 = 88; event 202 is shown at
            // 500, without the 235.
            Assert.Equal(new[] { ("P0001", 1100m, 30), ("SM0001", 500m, 31), ("P0002", 88m, 31) },
                reportable.GetReportableTransactions(march).Select(r => (r.Number, r.Amount.Value, r.CardId)));
            march.ReportableTransactions = ReportableTransactionOptions.Taxable;
            march.ReportSupplierOptions = ReportSupplierOptions.SelectedSuppliers;
            // Narrowing to taxable transactions and selected suppliers leaves only P0001, the
            // purchase of card 30.
            Assert.Equal(new[] { "P0001" }, reportable.GetReportableTransactions(march).Select(r => r.Number));
        }

        [Fact]
        public void PayrollCategoriesReportTotalsEachCategoryByAccount()
        {
            _fixture.Execute("INSERT INTO \"BusinessEvent\" (\"RecordID\", \"Type\", \"DateOccurred\", \"DateOccurredIs13Period\", \"IsEditable\", \"IsDeletable\", \"IsSystem\", \"IsExcludedFromReportablePayments\", \"LastModified\") VALUES "
                + "(301, 17, '2024-05-03', false, true, true, false, false, now()), (302, 17, '2024-05-10', false, true, true, false, false, now())");
            // Category 40 has two lines on account 600 and one line of a different type on account
            // 601; category 41 has one line on account 700.
            _fixture.Execute("INSERT INTO \"EmployeePaymentEventLine\" (\"RecordID\", \"Type\", \"Amount\", \"EmployeePaymentEventId\", \"PayrollCategoryId\", \"AccountId\") VALUES "
                + "(301, 1, 1000, 301, 40, 600), (302, 1, 1500, 302, 40, 600), (303, 6, 250, 302, 40, 601), (304, 2, 300, 302, 41, 700)");

            var report = new PayrollCategoriesReport(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31));
            // The report is given a factory for the context rather than an open context.
            report.RunReport(() => DataContextFactory.GetEFFlatContext(_fixture.CompanyFile));

            Assert.True(report.HasActivity());
            // All three lines of category 40 are expected one by one, so the two on account 600
            // are not merged by account.
            Assert.Equal(new[] { (601, 250m), (600, 1000m), (600, 1500m) }, report.GetSalaryWageActivity(40).Select(a => (a.AccountId, a.Amount)).OrderBy(a => a.Amount));
            // Category 41's one line is expected as tax activity.
            Assert.Equal(new[] { (700, 300m) }, report.GetTaxActivity(41).Select(a => (a.AccountId, a.Amount)));
            // Category 40 has no deduction activity.
            Assert.Empty(report.GetDeductionActivity(40));

            // The same lines give no activity for a range before them.
            var empty = new PayrollCategoriesReport(new DateTime(2020, 5, 1), new DateTime(2020, 5, 31));
            empty.RunReport(() => DataContextFactory.GetEFFlatContext(_fixture.CompanyFile));
            Assert.False(empty.HasActivity());
        }
    }

    /// <summary>
    /// The payroll helpers: superannuation contribution names and the weekly timesheet rows.
    /// </summary>
    public class PayrollHelperTests
    {
        [Fact]
        public void ContributionTypeIsNamedByCategoryTypeAndBasis()
        {
            // Each passing case pairs a basis (0, 1, 2) with a category type (8, 9, 10) and yields
            // a name with "deduction" or "expense".
            Assert.Equal("Salary Sacrifice (deduction)", PayrollCategoryHelper.GetSuperannuationContributionType(0, 8));
            Assert.Equal("Spouse (deduction)", PayrollCategoryHelper.GetSuperannuationContributionType(1, 9));
            Assert.Equal("Redundancy (expense)", PayrollCategoryHelper.GetSuperannuationContributionType(2, 10));
            // A null basis throws instead of giving a default name.
            Assert.Throws<InvalidOperationException>(() => PayrollCategoryHelper.GetSuperannuationContributionType(null, 8));
            // Basis 1 with type 8 is not a valid pair and throws.
            Assert.Throws<InvalidOperationException>(() => PayrollCategoryHelper.GetSuperannuationContributionType(1, 8));
            // Type 2 is not one of the superannuation types and throws even with a valid basis.
            Assert.Throws<InvalidOperationException>(() => PayrollCategoryHelper.GetSuperannuationContributionType(0, 2));
        }

        [Fact]
        public void TimesheetEntriesMergeIntoWeeklyRowsOneDayASlot()
        {
            var category = new RptPayrollCategory(1, 2, "Base Salary", (int?)null, null, null);
            // Every entry shares one employee and category, so only the date decides how entries
            // are grouped into rows.
            RptPayrollTimesheet Entry(int id, DateTime date, decimal hours) =>
                new RptPayrollTimesheet { EntryId = id, EmpId = 5, PayrollCategory = category, EntryDate = date, Hours = hours, Notes = "entry " + id };

            // The helper numbers the rows it builds from this value and advances it through ref.
            var nextEntryId = 10;
            // Entries 1, 2 and 4 fill the Monday, Tuesday and Sunday slots of one week starting
            // Monday. Entry 3 falls on the same Monday as entry 1, so it opens a second row.
            var rows = PayrollTimesheetHelper.GetAmalgamatedTimeSheetList(new[]
            {
                Entry(1, new DateTime(2025, 3, 3), 8),
                Entry(2, new DateTime(2025, 3, 4), 7.5m),
                Entry(3, new DateTime(2025, 3, 3), 2),
                Entry(4, new DateTime(2025, 3, 9), 4)
            }, DayOfWeek.Monday, ref nextEntryId);

            // Two rows were made, numbered 10 and 11, so the counter is left at 12.
            Assert.Equal(12, nextEntryId);
            // Each row takes the notes of its first entry, and slots with no entry stay null
            // instead of 0.
            Assert.Equal(new[] { (10, 8m, 7.5m, 4m, "entry 1"), (11, 2m, (decimal?)null, (decimal?)null, "entry 3") },
                rows.Select(r => (r.EntryIdentifier, r.MonHours.Value, r.TueHours, r.SunHours, r.Notes)));
        }
    }
}
