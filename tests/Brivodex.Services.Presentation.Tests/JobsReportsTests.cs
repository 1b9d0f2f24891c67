/*
 * Checks the jobs reports service and the company data auditor against one small company file.
 * JobsCompanyFile writes the rows: fiscal settings, a chart of accounts, cards, two jobs with
 * budgets and balances, business events with their lines, the journals posted from them, and a
 * sale order and quote. xUnit builds one JobsCompanyFile for the JobsReportsTests class, shares it
 * with every test and disposes it after the last one. Because of that, the tests only read from
 * it. Each test asks the fixture for a service, projects the report rows into tuples and compares
 * them in order against values worked out from the seeded rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// A company file with two jobs: J100 (Acme's office fitout, 50% complete, tracking
    /// reimbursements) with a sale of 500, timber of 150 and hardware of 80 (reimbursed); J200 (a
    /// roof repair) with a callout fee of 200 and a period 13 adjustment of 50. Rent of 40 on the
    /// hardware purchase, 100 of office rent, a delivery line of 25 on the sale, an order and a quote
    /// name no job. The fiscal year ends in June.
    /// </summary>
    public sealed class JobsCompanyFile : IDisposable
    {
        public JobsCompanyFile()
        {
            Fixture = new CompanyFileFixture();
            // LastFiscalMonth 6 with CurrentFiscalYear 2025 makes the year run from July 2024 to
            // June 2025, which matches the ConvertDate and the From and To range the tests use.
            Insert("AccountingProperties", new { RecordID = 1, ConvertDate = new DateTime(2024, 7, 1), LastFiscalMonth = 6, CurrentFiscalYear = 2025, NumberPeriods = 12 });
            Insert("CompanyPreferences", new { RecordID = 1, DisplayPayee = false });
            // The arguments are record ID, parent, identifier, chart level, account type, header
            // flag and name. The level-2 detail accounts hang under headers 1, 4 and 6, so the
            // budget analysis can total Sales into 4-0000 and Materials into 5-0000. Rent and
            // Trade Creditors are level-1 detail accounts with no parent.
            Account(1, null, "1-0000", 1, 1, true, "Assets");
            Account(2, 1, "1-1000", 2, 1, false, "Cheque Account");
            Account(3, 1, "1-2000", 2, 1, false, "Trade Debtors");
            Account(4, null, "4-0000", 1, 4, true, "Income");
            Account(5, 4, "4-1000", 2, 4, false, "Sales");
            Account(6, null, "5-0000", 1, 5, true, "Cost of Sales");
            Account(7, 6, "5-1000", 2, 5, false, "Materials");
            Account(9, null, "6-1000", 1, 6, false, "Rent");
            Account(10, null, "2-2000", 1, 2, false, "Trade Creditors");
            Insert("CompanyDefaultAccount", new { RecordID = 1, AccountIndex = 5, AccountRecordId = 3, IsNeeded = true });
            Insert("CompanyDefaultAccount", new { RecordID = 2, AccountIndex = 6, AccountRecordId = 10, IsNeeded = true });
            Insert("CompanyDefaultAccount", new { RecordID = 3, AccountIndex = 8, AccountRecordId = 3, IsNeeded = true });
            Insert("Address", new { RecordID = 1, Street = "1 Harbour St", City = "Sydney", State = "NSW", PostalCode = "2000", Country = "Australia", Phone01 = "02 9000 0001" });
            Insert("Card", new { RecordID = 1, CardType = 1, IsVisible = true, IsIndividual = false, Name = "Acme Pty Ltd", CompanyName = "Acme Pty Ltd", Notes = "Good payer" });
            // A card marked as an individual with Name and Name2 comes out in the reports as
            // "Smith, John", while the company card shows its Name, "Acme Pty Ltd".
            Insert("Card", new { RecordID = 2, CardType = 2, IsVisible = true, IsIndividual = true, Name = "Smith", Name2 = "John" });
            Insert("CardAddress", new { RecordID = 1, CardRecordId = 1, AddressIndex = 1, AddressRecordId = 1 });
            // Job 1 is 50% complete, so its budgets halve in the analysis: 1000 becomes 500 and
            // 400 becomes 200. It is also the only job tracking reimbursements and the only one
            // with a customer card. Job 2 is 0% complete, so its adjusted budget is 0.
            Insert("Job", new { RecordID = 1, PercentCompleted = 50.0, CustomerCardId = 1, IsTrackReimbursements = true, IsHeader = false, Identifier = "J100", IsActive = true, Name = "Office fitout" });
            Insert("Job", new { RecordID = 2, PercentCompleted = 0.0, IsTrackReimbursements = false, IsHeader = false, Identifier = "J200", IsActive = true, Name = "Roof repair" });
            Insert("JobBudget", new { RecordID = 1, JobId = 1, AccountId = 5, Budget = 1000m });
            Insert("JobBudget", new { RecordID = 2, JobId = 1, AccountId = 7, Budget = 400m });
            Insert("JobBudget", new { RecordID = 3, JobId = 2, AccountId = 5, Budget = 300m });
            // These balances are what the budget analysis reports as Actual. For J100, 230 is
            // timber 150 plus hardware 80. For J200, 250 is the 200 callout plus the 50
            // adjustment. Taking each away from its adjusted budget gives differences of 0, 30 and
            // 250.
            Insert("JobBalance", new { RecordID = 1, JobId = 1, AccountId = 5, CurrentBalance = 500m });
            Insert("JobBalance", new { RecordID = 2, JobId = 1, AccountId = 7, CurrentBalance = 230m });
            Insert("JobBalance", new { RecordID = 3, JobId = 2, AccountId = 5, CurrentBalance = 250m });

            // Line tuples are ID, account, amount, job, description and reimbursed flag. The sale
            // is 525 with 0 applied, so it counts as open, and its 25 delivery line names no job.
            // The hardware purchase has 120 of 120 applied, so it counts as closed, and its 40
            // storage line names no job. Event 6 has no card and no lines.
            Event(1, 6, "2024-09-10", "00000001", "Sale; Acme Pty Ltd", 1, 525m, 0m, (1, 5, 500m, (int?)1, "Fitout stage 1", false), (2, 5, 25m, null, "Delivery", false));
            Event(2, 4, "2024-08-20", "CD000001", "Timber", 2, 150m, 150m, (3, 7, 150m, (int?)1, "Timber for fitout", false));
            Event(3, 5, "2024-10-05", "CR000001", "Callout fee", 1, 200m, 200m, (4, 5, 200m, (int?)2, "Storm callout", false));
            Event(4, 7, "2024-10-12", "00000002", "Hardware", 2, 120m, 120m, (5, 7, 80m, (int?)1, "Screws and hinges", true), (6, 9, 40m, null, "Storage", false));
            Event(5, 4, "2024-10-20", "CD000002", "Office rent", 2, 100m, 100m, (7, 9, 100m, null, "October rent", false));
            Event(6, 2, "2025-06-30", "GJ000001", "Year-end adjustment", null, 50m, 0m);
            // Line tuples are account, amount, credit flag and job. For the activity summary, J100
            // gets a 500 credit on Sales and 150 + 80 = 230 of debits on Materials. J200 gets 200
            // + 50 = 250 of credits on Sales.
            Journal(1, 4, "2024-09-10", false, 1, "00000001", (3, 525m, false, 1), (5, 500m, true, 1), (5, 25m, true, null));
            Journal(2, 3, "2024-08-20", false, 2, "CD000001", (7, 150m, false, 1), (2, 150m, true, null));
            Journal(3, 2, "2024-10-05", false, 3, "CR000001", (2, 200m, false, null), (5, 200m, true, 2));
            Journal(4, 5, "2024-10-12", false, 4, "00000002", (7, 80m, false, 1), (9, 40m, false, null), (2, 120m, true, null));
            Journal(5, 3, "2024-10-20", false, 5, "CD000002", (9, 100m, false, null), (2, 100m, true, null));
            // This is the only journal flagged as period 13, so the Period13Options filters in the
            // tests keep or drop it alone.
            Journal(6, 1, "2025-06-30", true, 6, "GJ000001", (3, 50m, false, null), (5, 50m, true, 2));

            // The order and quote lines carry no JobId, so they show up as invoice exceptions of
            // 75 and 60 under the Orders and Quotes statuses.
            Insert("SaleOrder", new { RecordID = 1, DateOccurred = new DateTime(2024, 10, 15), Description = "00000003", CardId = 1, CachedAmount = 75m });
            Insert("SaleOrderLine", new { RecordID = 1, Type = 17, ParentSaleOrderId = 1, LineNumber = 1, AccountId = 5, Amount = 75m });
            Insert("SaleQuote", new { RecordID = 1, DateOccurred = new DateTime(2024, 10, 16), Description = "00000004", CardId = 1, CachedAmount = 60m });
            Insert("SaleQuoteLine", new { RecordID = 1, Type = 17, ParentSaleQuoteId = 1, LineNumber = 1, AccountId = 5, Amount = 60m });
        }

        public CompanyFileFixture Fixture { get; }

        /// <summary>
        /// Each call creates a fresh service bound to the fixture's company file.
        /// </summary>
        public T Service<T>() where T : class => Fixture.CompanyFile.Application.CreateService<T>(Fixture.CompanyFile);

        public void Dispose() => Fixture.Dispose();

        private void Account(int id, int? parent, string identifier, int level, int type, bool isHeader, string name)
        {
            Insert("Account", new { RecordID = id, ParentPtr = parent, Identifier = identifier, ChartLevel = (short)level, AcctType = (short)type, IsHeader = isHeader, AccountName = name, IsVisible = true });
        }

        /// <summary>
        /// Writes the event header and then one BusinessEventLine per tuple, each with Type 1.
        /// LineNumber reuses the line's record ID, so numbering runs across events (the callout
        /// line is number 4) rather than restarting at 1.
        /// </summary>
        private void Event(int id, int type, string date, string number, string memo, int? card, decimal amount, decimal applied,
            params (int Id, int Account, decimal Amount, int? Job, string Description, bool IsReimbursed)[] lines)
        {
            Insert("BusinessEvent", new { RecordID = id, Type = type, DateOccurred = DateTime.Parse(date), Description = number, Memo = memo, CardId = card, CachedAmount = amount, CachedTaxAmount = 0m, AppliedAmount = applied });
            foreach (var line in lines)
            {
                Insert("BusinessEventLine", new { RecordID = line.Id, Type = 1, LineNumber = line.Id, ParentBusinessEventId = id, AccountId = line.Account, line.Amount, JobId = line.Job, line.Description, line.IsReimbursed });
            }
        }

        private void Journal(int id, int journalType, string date, bool is13Period, int eventId, string number, params (int Account, decimal Amount, bool IsCredit, int? Job)[] lines)
        {
            // The audit date is set to the transaction date, and every journal is recorded against
            // user 1.
            Insert("JournalTransaction", new { RecordID = id, JournalType = journalType, DateOccurred = DateTime.Parse(date), AuditDateOccurred = DateTime.Parse(date), Is13Period = is13Period, BusinessEventId = eventId, EventIdentifier = number, UserId = 1 });
            foreach (var line in lines)
            {
                Insert("JournalLine", new { JournalTransactionRecordId = id, AccountRecordId = line.Account, line.Amount, AmountForeign = 0m, line.IsCredit, JobId = line.Job });
            }
        }

        private void Insert(string table, object row) => TestRows.Insert(Fixture, table, row);
    }

    public class JobsReportsTests : IClassFixture<JobsCompanyFile>
    {
        /// <summary>
        /// From and To cover exactly the fiscal year set in the fixture, so every seeded event
        /// falls inside the range.
        /// </summary>
        private static readonly DateTime From = new DateTime(2024, 7, 1);
        private static readonly DateTime To = new DateTime(2025, 6, 30);

        private readonly JobsCompanyFile _file;

        public JobsReportsTests(JobsCompanyFile file)
        {
            _file = file;
        }

        /// <summary>
        /// A new service is created on every access; the services keep no state between tests.
        /// </summary>
        private IPresentationJobsReportsService Reports => _file.Service<IPresentationJobsReportsService>();

        /// <summary>
        /// Casts the report's job object to RptJob. It is used only on rows that carry a job,
        /// because a null job would throw here.
        /// </summary>
        private static string Job(object job) => ((RptJob)job).Identifier;

        [Fact]
        public void JobActivityShowsTheDebitsAndCreditsOfEachJobByAccount()
        {
            var summary = Reports.GetJobActivitySummary(From, To, Period13Options.IncludePeriod13, false, null, null, 0, null, null, null, null, null, null, null, null, null, null, null, null);

            Assert.Equal(new[] { ("J100", "4-1000", 0m, 500m), ("J100", "5-1000", 230m, 0m), ("J200", "4-1000", 0m, 250m) },
                summary.Select(r => (Job(r.Job), r.Account.Identifier, r.Debit, r.Credit)));
            // Asks only for job 1. Its three lines come in date order: timber on 20 August, the
            // sale on 10 September and the hardware on 12 October.
            var detail = Reports.GetJobActivityDetail(From, To, Period13Options.IncludePeriod13, false, new[] { 1 }, null, 0, null, null, null, null, null, null, null, null, null, null, null, null);
            Assert.Equal(new[] { ("CD000001", "Timber for fitout", "Smith, John"), ("00000001", "Fitout stage 1", "Acme Pty Ltd"), ("00000002", "Screws and hinges", "Smith, John") },
                detail.Select(r => (r.Identifier, r.AllocationMemo, r.CardName)));
        }

        [Fact]
        public void BudgetAnalysisSetsEachJobsActualAgainstItsBudgetAdjustedByPercentComplete()
        {
            // A null job list with consolidation off gives one row per job and account. The detail
            // accounts come first and the header totals follow.
            var rows = Reports.GetJobBudgetAnalysis(null, false).ToList();

            // The detail accounts, then their totals on the header accounts.
            Assert.Equal(new[]
                {
                    ("J100", "4-1000", 1000m, 500m, 500m, 0m), ("J100", "5-1000", 400m, 200m, 230m, 30m), ("J200", "4-1000", 300m, 0m, 250m, 250m),
                    ("J100", "4-0000", 1000m, 500m, 500m, 0m), ("J100", "5-0000", 400m, 200m, 230m, 30m), ("J200", "4-0000", 300m, 0m, 250m, 250m),
                },
                rows.Select(r => (Job(r.Job), r.Account.Identifier, r.Budget, r.AdjustedBudget, r.Actual, r.Difference)));
        }

        [Fact]
        public void ReimbursableExpensesAreTheExpenseLinesOfJobsThatTrackReimbursements()
        {
            // Only J100 tracks reimbursements, so only its two expense lines appear. IsReimburse
            // follows each line's flag, and JobCardName comes from the job's customer card, not
            // from the supplier on the line.
            var rows = Reports.GetJobReimbursableExpenses();

            Assert.Equal(new[] { ("J100", "Smith, John", "Timber for fitout", 150m, false, "Acme Pty Ltd"), ("J100", "Smith, John", "Screws and hinges", 80m, true, "Acme Pty Ltd") },
                rows.Select(r => (r.JobIdentifier, r.CardName, r.Description, r.Cost.Value, r.IsReimburse, r.JobCardName)));
        }

        [Fact]
        public void JobTransactionsListEachJobsLinesWithItsTotals()
        {
            // Journal lines with a job are listed per job in date order, as debit or credit
            // according to the line's side.
            var rows = Reports.GetJobTransactions(From, To, 0, Period13Options.IncludePeriod13, false, false).ToList();

            Assert.Equal(new[] { ("J100", "CD000001", 150m, 0m), ("J100", "00000001", 0m, 500m), ("J100", "00000002", 80m, 0m), ("J200", "CR000001", 0m, 200m), ("J200", "GJ000001", 0m, 50m) },
                rows.Select(r => (r.JobIdentifier, r.EventId, r.Debit, r.Credit)));
            // The test reads the job's totals from its first row. Subtotal debits are 150 + 80 =
            // 230, subtotal credits are 500, and the ending balance is 500 − 230 = 270. rows[1] is
            // the sale, whose customer is Acme.
            var j100 = rows.First(r => r.JobIdentifier == "J100");
            Assert.Equal((230m, 500m, 270m, "Acme Pty Ltd"), (j100.SubTotalDebit, j100.SubTotalCredit, j100.EndingBalance, rows[1].CustomerName));
        }

        [Fact]
        public void CompanyDataAuditorFindsLinesThatNameNoJob()
        {
            var auditor = _file.Service<IPresentationCompanyDataAuditorReportsService>();

            // October has the office rent paid and the storage bought without a job; August and
            // September only a bank line and a delivery line on an open invoice.
            Assert.True(auditor.JobExceptionsCashExist(new DateTime(2024, 10, 1), new DateTime(2024, 10, 31)));
            Assert.False(auditor.JobExceptionsCashExist(new DateTime(2024, 8, 1), new DateTime(2024, 8, 31)));
            Assert.True(auditor.JobExceptionsInvoiceExist(From, To));
            // No event falls in November, so no invoice exception is found there.
            Assert.False(auditor.JobExceptionsInvoiceExist(new DateTime(2024, 11, 1), new DateTime(2024, 11, 30)));
            Assert.True(auditor.ReceivablesReconciliationExceptionsExist(To));
        }

        [Fact]
        public void ActivityFiltersBalanceSheetLinesJournalsPeriod13AndIdentifiers()
        {
            // The job list is null, so every job is covered. The journal type and the identifier
            // range sit in the seventh, tenth and eleventh arguments.
            IEnumerable<string> Lines(bool includeBalanceSheet, Period13Options option, int journal = 0, string idFrom = null, string idTo = null) =>
                Reports.GetJobActivityDetail(From, To, option, includeBalanceSheet, null, null, journal, null, null, idFrom, idTo, null, null, null, null, null, null, null, null)
                    .Select(r => r.Identifier + "/" + r.Account.Identifier);

            // Without balance-sheet lines, only the job-tagged income and cost lines remain, in
            // date order, and the period-13 journal is included.
            Assert.Equal(new[] { "CD000001/5-1000", "00000001/4-1000", "CR000001/4-1000", "00000002/5-1000", "GJ000001/4-1000" }, Lines(false, Period13Options.IncludePeriod13));
            // Including balance-sheet lines brings in the sale's Trade Debtors debit, which is
            // tagged with job 1.
            Assert.Contains("00000001/1-2000", Lines(true, Period13Options.IncludePeriod13));
            // AllPeriods leaves out the period-13 journal, so GJ000001 is dropped.
            Assert.DoesNotContain("GJ000001/4-1000", Lines(false, Period13Options.AllPeriods));
            Assert.Equal(new[] { "GJ000001/4-1000" }, Lines(false, Period13Options.Only13th));
            // Of the job-tagged lines, only the timber line sits in a disbursements journal.
            Assert.Equal(new[] { "CD000001/5-1000" }, Lines(false, Period13Options.IncludePeriod13, (int)SourceJournalTypes.Disbursements));
            // The identifier range includes both ends and compares as strings. The CD, CR and GJ
            // identifiers sort after "00000002", so they fall outside it.
            Assert.Equal(new[] { "00000001/4-1000", "00000002/5-1000" }, Lines(false, Period13Options.IncludePeriod13, 0, "00000001", "00000002"));
        }

        [Fact]
        public void BudgetAnalysisConsolidatedSumsTheJobsByAccount()
        {
            // Consolidated rows carry no job and sum the jobs per account. The Sales budget is
            // 1000 + 300 = 1300 and its actual is 500 + 250 = 750.
            var rows = Reports.GetJobBudgetAnalysis(new[] { 1, 2 }, true).ToList();

            Assert.All(rows, r => Assert.Null(r.Job));
            Assert.Equal(new[] { ("4-1000", 1300m, 750m), ("5-1000", 400m, 230m), ("4-0000", 1300m, 750m), ("5-0000", 400m, 230m) },
                rows.Select(r => (r.Account.Identifier, r.Budget, r.Actual)));
        }

        [Fact]
        public void InvoiceExceptionsFollowTheSideAndTheStatus()
        {
            IEnumerable<(string, decimal)> Rows(SourceJournalTypes type, SalePurchaseReportStatus status) =>
                Reports.GetJobExceptionsInvoiceList(From, To, (int)type, status).Select(r => (r.IdNumber, r.Amount));

            // Lists job-less lines on sales and purchases plus the order and quote. The amounts
            // are the lines' own values, not the invoice totals.
            Assert.Equal(new[] { ("00000001", 25m), ("00000002", 40m), ("00000003", 75m), ("00000004", 60m) }, Rows(SourceJournalTypes.All, SalePurchaseReportStatus.All));
            Assert.Equal(new[] { ("00000001", 25m), ("00000003", 75m), ("00000004", 60m) }, Rows(SourceJournalTypes.Sales, SalePurchaseReportStatus.All));
            Assert.Equal(new[] { ("00000002", 40m) }, Rows(SourceJournalTypes.Purchases, SalePurchaseReportStatus.All));
            // Open and Closed follow how much of each invoice is applied: 0 of 525 for the sale
            // and 120 of 120 for the purchase. Orders and quotes fall under neither.
            Assert.Equal(new[] { ("00000001", 25m) }, Rows(SourceJournalTypes.All, SalePurchaseReportStatus.Open));
            Assert.Equal(new[] { ("00000002", 40m) }, Rows(SourceJournalTypes.All, SalePurchaseReportStatus.Closed));
            Assert.Equal(new[] { ("00000003", 75m) }, Rows(SourceJournalTypes.All, SalePurchaseReportStatus.Orders));
            Assert.Equal(new[] { ("00000004", 60m) }, Rows(SourceJournalTypes.All, SalePurchaseReportStatus.Quotes));
        }

        [Fact]
        public void CashExceptionsTakeReceiptsDisbursementsOrBoth()
        {
            IEnumerable<(string, string, bool, int)> Rows(SourceJournalTypes type) =>
                Reports.GetJobExceptionsCashList(From, To, (int)type, Period13Options.IncludePeriod13).Select(r => (r.IdNumber, r.Account.Identifier, r.IsBalanceSheet, r.LineNumber));

            // Unlike the auditor's existence check, this list keeps balance-sheet lines and flags
            // them, which is why the August bank line of CD000001 appears. The line number is the
            // line's position within its journal.
            Assert.Equal(new[] { ("CR000001", "1-1000", true, 1) }, Rows(SourceJournalTypes.Receipts));
            Assert.Equal(new[] { ("CD000001", "1-1000", true, 2), ("CD000002", "6-1000", false, 1), ("CD000002", "1-1000", true, 2) }, Rows(SourceJournalTypes.Disbursements));
            // All combines the single receipt row with the three disbursement rows.
            Assert.Equal(4, Rows(SourceJournalTypes.All).Count());
        }
    }
}
