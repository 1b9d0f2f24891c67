using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Export;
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
            Assert.Equal(("D", "Y", "Y", 40d, "Smith, Jane", "J1"), (jobs[1].IsHeader, jobs[1].IsInActive, jobs[1].IsTrackingReimbursements, jobs[1].PercentCompleted, jobs[1].CustomerCardId, jobs[1].ParentJobId));
        }
    }
}
