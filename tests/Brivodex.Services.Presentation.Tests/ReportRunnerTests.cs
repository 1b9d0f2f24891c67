/*
 * Checks the payroll categories report that IReportRunnerService builds from employee payment
 * lines. Rows for two pays are written straight into the fixture, and a March range must pick up
 * only the first pay, split by payroll category and account.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// The report runner through the host, on the pays of two employees.
    /// </summary>
    public class ReportRunnerTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public ReportRunnerTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void PayrollCategoriesReportGivesTheWagesOfThePaysInTheRangeByCategoryAndAccount()
        {
            // A pay in March of 2000 salary (category 10) and 600 hourly wages (category 11), and
            // one in April of 1800 salary, all to account 5.
            TestRows.Insert(_fixture, "BusinessEvent", new { RecordID = 1, Type = 17, DateOccurred = new DateTime(2025, 3, 14), Description = "PAY001", CardId = 3 });
            // The second pay falls in April, outside the range asked for below, so its 1800 must
            // not appear under category 10.
            TestRows.Insert(_fixture, "BusinessEvent", new { RecordID = 2, Type = 17, DateOccurred = new DateTime(2025, 4, 2), Description = "PAY002", CardId = 4 });
            TestRows.Insert(_fixture, "EmployeePaymentEventLine", new { RecordID = 1, Type = 1, EmployeePaymentEventId = 1, AccountId = 5, Amount = 2000m, PayrollCategoryId = 10 });
            TestRows.Insert(_fixture, "EmployeePaymentEventLine", new { RecordID = 2, Type = 6, EmployeePaymentEventId = 1, AccountId = 5, Amount = 600m, PayrollCategoryId = 11 });
            TestRows.Insert(_fixture, "EmployeePaymentEventLine", new { RecordID = 3, Type = 1, EmployeePaymentEventId = 2, AccountId = 5, Amount = 1800m, PayrollCategoryId = 10 });
            // The runner is created after the rows go in, over the same company file.
            var runner = _fixture.CompanyFile.Application.CreateService<IReportRunnerService>(_fixture.CompanyFile);

            var march = runner.GetPayrollCategoriesReport(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            Assert.True(march.HasActivity());
            // Activity is looked up by category id. Category 10 gets only the March 2000 on
            // account 5, not the April 1800 as well.
            Assert.Equal(new[] { (5, 2000m) }, march.GetSalaryWageActivity(10).Select(a => (a.AccountId, a.Amount)));
            Assert.Equal(new[] { (5, 600m) }, march.GetSalaryWageActivity(11).Select(a => (a.AccountId, a.Amount)));
            // Category 10 has only wage lines in range, so its deduction activity is empty.
            Assert.Empty(march.GetDeductionActivity(10));
        }
    }
}
