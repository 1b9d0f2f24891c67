using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    public class PresentationCommonReportsServiceTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public PresentationCommonReportsServiceTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        private IPresentationCommonReportsService Service()
        {
            var companyFile = _fixture.CompanyFile;
            return companyFile.Application.CreateService<IPresentationCommonReportsService>(companyFile);
        }

        [Fact]
        public void ListsTheReferralSourcesAndShippingMethods()
        {
            var service = Service();
            // These run before any insert, and the fixture's file starts with no referral sources
            // or shipping methods.
            Assert.Empty(service.GetReferralSourceList());
            Assert.Empty(service.GetShippingMethodList());

            // No RecordID is given, so the ids come from the database.
            _fixture.Execute("INSERT INTO \"ReferralSource\" (\"Description\") VALUES ('Radio'), ('Word of mouth')");
            _fixture.Execute("INSERT INTO \"ShippingMethod\" (\"Description\") VALUES ('Courier'), ('Post')");

            Assert.Equal(2, service.GetReferralSourceList().Count());
            Assert.Equal(2, service.GetShippingMethodList().Count());
        }

        [Fact]
        public void ToDoListHoldsTheRecurringTransactionsDueByTheDateThatRepeat()
        {
            // Actions 17 (general journal) and 19 (transfer money); schedules of type 2 are periodic.
            _fixture.Execute("INSERT INTO \"Action\" (\"RecordID\", \"Type\", \"NotifyUser\") VALUES (101, 17, false), (102, 19, false), (103, 19, false)");
            _fixture.Execute("INSERT INTO \"Schedule\" (\"RecordID\", \"Type\", \"Name\", \"NextDue\", \"CreationDate\", \"Frequency\", \"StartDate\", \"Recurrence\") VALUES "
                + "(101, 2, 'Due monthly', @Due, @Due, 3, @Due, 1), (102, 2, 'Due once', @Due, @Due, 0, @Due, 1), (103, 2, 'Not yet due', @Later, @Due, 3, @Due, 1)",
                new { Due = new DateTime(2026, 1, 5), Later = new DateTime(2026, 2, 5) });
            _fixture.Execute("INSERT INTO \"ScheduleAction\" (\"ScheduleId\", \"ActionId\") VALUES (101, 101), (102, 102), (103, 103)");

            var service = Service();
            // The full list holds all three schedules, whatever their due date or frequency.
            var all = service.GetRecurringTransactionsList(-1, 0, false).Cast<RptRecurringTransaction>().Select(t => t.TransactionName).OrderBy(n => n);
            Assert.Equal(new[] { "Due monthly", "Due once", "Not yet due" }, all);

            // By 10 January only "Due monthly" qualifies. "Due once" is due but has frequency 0,
            // and "Not yet due" falls due on 5 February.
            var toDo = service.GetToDoRecurringTransactionsList(0, new DateTime(2026, 1, 10)).Cast<RptRecurringTransaction>().Select(t => t.TransactionName);
            Assert.Equal(new[] { "Due monthly" }, toDo);
        }
    }
}
