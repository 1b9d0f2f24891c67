using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Host;
using Npgsql;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.API.Enums;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// A company file with a month of banking: receipts banked by a deposit, a cheque, electronic
    /// payments sent and waiting, a refund, and taxed sales, purchases and payments.
    /// </summary>
    public sealed class BankingCompanyFile : IDisposable
    {
        public BankingCompanyFile()
        {
            Fixture = new CompanyFileFixture();
            Insert("AccountingProperties", new { RecordID = 1, ConvertDate = new DateTime(2023, 7, 1), LastFiscalMonth = 6, CurrentFiscalYear = 2024, NumberPeriods = 12 });
            Insert("CompanyInfo", new { RecordID = 1, CompanyName = "Banksia Traders", Address = "1 Wattle St, Perth WA 6000", ABN = "11 222 333 444" });
            Insert("CompanySettings", new { RecordID = 1, CurrencyFormatCode = "AUD", CurrencyFormatName = "Australian Dollar" });
            Insert("CompanyPreferences", new { RecordID = 1, DisplayPayee = false });
            Insert("User", new { RecordID = 1, UserName = "Administrator", IsInactive = false });
            foreach (var (id, identifier, name, type, subType) in new[] { (1, "1-1110", "Cheque Account", 1, 1), (2, "1-1120", "Undeposited Funds", 1, 1), (3, "1-1180", "Electronic Clearing", 1, 1), (4, "4-1000", "Sales", 4, 11), (5, "6-1000", "Office Expenses", 6, 15), (6, "2-1200", "Trade Creditors", 2, 7) })
            {
                Insert("Account", new { RecordID = id, Identifier = identifier, AccountName = name, AcctType = (short)type, SubAcctType = (short)subType, IsVisible = true });
            }

            Insert("CompanyDefaultAccount", new { RecordID = 1, AccountIndex = 9, AccountRecordId = 2 });
            Insert("CompanyDefaultAccount", new { RecordID = 2, AccountIndex = 10, AccountRecordId = 3 });
            Insert("Card", new { RecordID = 1, CardType = (short)15, CompanyName = "Acacia Cafe", IsIndividual = false, IsVisible = true });
            Insert("Card", new { RecordID = 2, CardType = (short)16, CompanyName = "Waratah Supplies", IsIndividual = false, IsVisible = true });
            Insert("Card", new { RecordID = 3, CardType = (short)17, Name = "Smith", Name2 = "Jane", IsIndividual = true, IsVisible = true });
            Insert("PaymentMethod", new { RecordID = 1, Description = "Cheque" });
            Insert("PaymentDetails", new { RecordID = 1, PaymentMethodId = 1, ChequeNumber = "1001" });
            Insert("BankingDetails", new { RecordID = 1, BankNumber = "062-000", AccountNumber = "12345678" });
            Insert("BankingDetails", new { RecordID = 2, BankNumber = "012-012", AccountNumber = "11110000" });
            Insert("BankingDetails", new { RecordID = 3, BankNumber = "012-012", AccountNumber = "22220000" });
            Insert("AccountBankDetail", new { RecordID = 1, AccountRecordId = 1, BankingDetailsId = 1 });
            Insert("EmployeePayAllocation", new { RecordID = 1, EmployeeId = 3, AllocationType = 0, AllocationAmount = 25m, BankingDetailsId = 2, AllocationIndex = 1 });
            Insert("EmployeePayAllocation", new { RecordID = 2, EmployeeId = 3, AllocationType = 1, AllocationAmount = 0m, BankingDetailsId = 3, AllocationIndex = 2 });

            // Two receipts into undeposited funds banked on 4 April, a third still waiting.
            Event(1, 5, "2024-04-02", "CR0001", 2, 1, 220m, new { IsDeposited = true, PaymentDetailsId = 1 });
            Event(2, 11, "2024-04-03", "CR0002", 2, 1, 330m, new { IsDeposited = true });
            Event(3, 11, "2024-04-05", "CR0003", 2, 1, 110m, new { IsDeposited = false });
            Event(4, 5, "2024-04-04", "DEP001", 1, null, 550m, new { });
            Line(1, 48, 4, 1, 220m);
            Line(2, 55, 4, 2, 330m);
            // A cheque, a bill paid electronically and not yet sent, and a pay sent by EFT001.
            Event(5, 4, "2024-04-06", "CHQ100", 1, 2, 99m, new { });
            Event(6, 14, "2024-04-08", "EP0001", 3, 2, 500m, new { IsElectronicallyProcessed = false });
            Event(7, 17, "2024-04-10", "EP0002", 3, 3, 1200m, new { IsElectronicallyProcessed = true });
            Event(8, 4, "2024-04-12", "EFT001", 1, null, 1200m, new { });
            Line(3, 64, 8, 7, 1200m);
            Journal(1, 2, "2024-04-02", 1, "CR0001", (2, 220m, false, null), (4, 220m, true, null));
            Journal(2, 2, "2024-04-03", 2, "CR0002", (2, 330m, false, null), (4, 330m, true, null));
            Journal(3, 2, "2024-04-05", 3, "CR0003", (2, 110m, false, null), (4, 110m, true, null));
            Journal(4, 2, "2024-04-04", 4, "DEP001", (1, 550m, false, new DateTime(2024, 4, 30)), (2, 550m, true, null));
            Journal(5, 3, "2024-04-06", 5, "CHQ100", (1, 99m, true, null), (5, 99m, false, null));
            Journal(6, 3, "2024-04-08", 6, "EP0001", (3, 500m, true, null), (6, 500m, false, null));
            Journal(7, 3, "2024-04-10", 7, "EP0002", (3, 1200m, true, null), (5, 1200m, false, null));
            Journal(8, 3, "2024-04-12", 8, "EFT001", (1, 1200m, true, null), (3, 1200m, false, null));

            // A refund paid to a customer for the credit of one sale.
            Event(20, 6, "2024-03-20", "IN0050", null, 1, -80m, new { });
            Event(21, 12, "2024-04-15", "CHQ101", 1, 1, 80m, new { });
            Insert("BusinessEventLine", new { RecordID = 10, Type = 45, ParentBusinessEventId = 21, SaleEventId = 20, Amount = 80m, AmountForeign = 0m });

            // GST on a sale and on a purchase.
            Insert("TaxCode", new { RecordID = 1, Code = "GST", Description = "Goods & Services Tax", Rate = 10.0, TaxCodeType = (short)1, IncludeInGstReturn = true });
            Event(30, 6, "2024-04-05", "IN1001", 4, 1, 1000m, new { CachedTaxAmount = 100m });
            Event(31, 7, "2024-04-07", "PO2001", 6, 2, 400m, new { CachedTaxAmount = 40m });
            foreach (var (id, lineType, collected, tax) in new[] { (30, 85, true, 100m), (31, 84, false, 40m) })
            {
                Insert("TaxTransaction", new { RecordID = id, Date = new DateTime(2024, 4, 5), TaxCodeId = 1, IsCollected = collected });
                Insert("TaxTransactionComponent", new { RecordID = id, Type = 2, TaxTransactionId = id, TaxCodeId = 1, Amount = tax, Rate = 10.0, CalculatedTaxAmount = tax });
                Insert("BusinessEventLine", new { RecordID = id, Type = lineType, ParentBusinessEventId = id, Amount = tax * 10, AmountForeign = 0m, TaxTransactionId = id });
            }
        }

        public CompanyFileFixture Fixture { get; }

        public T Service<T>() where T : class => Fixture.CompanyFile.Application.CreateService<T>(Fixture.CompanyFile);

        public void Dispose() => Fixture.Dispose();

        private void Event(int id, int type, string date, string number, int? accountId, int? cardId, decimal amount, object extra)
        {
            var values = new Dictionary<string, object>
            {
                ["RecordID"] = id, ["Type"] = type, ["DateOccurred"] = DateTime.Parse(date), ["Description"] = number, ["Memo"] = "Memo " + number,
                ["AccountId"] = accountId, ["CardId"] = cardId, ["CachedAmount"] = amount, ["CachedTaxAmount"] = 0m
            };
            foreach (var property in extra.GetType().GetProperties())
            {
                values[property.Name] = property.GetValue(extra);
            }

            Insert("BusinessEvent", values);
        }

        private void Line(int id, int type, int depositOrBatchId, int originalEventId, decimal amount)
        {
            Insert("BusinessEventLine", new { RecordID = id, Type = type, ParentBusinessEventId = depositOrBatchId, OriginalEventId = originalEventId, Amount = amount, AmountForeign = 0m });
        }

        private void Journal(int id, int journalType, string date, int eventId, string number, params (int Account, decimal Amount, bool IsCredit, DateTime? Reconciled)[] lines)
        {
            Insert("JournalTransaction", new { RecordID = id, JournalType = journalType, DateOccurred = DateTime.Parse(date), BusinessEventId = eventId, EventIdentifier = number, UserId = 1 });
            foreach (var line in lines)
            {
                Insert("JournalLine", new { JournalTransactionRecordId = id, AccountRecordId = line.Account, line.Amount, AmountForeign = 0m, line.IsCredit, ReconciledDate = line.Reconciled });
            }
        }

        /// <summary>
        /// Inserts a row with the given values; the other columns that may not be null and have no
        /// default get a zero, false, empty or minimal value of their type.
        /// </summary>
        private void Insert(string table, object row)
        {
            var values = row as IDictionary<string, object>
                ?? row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));
            using (var connection = new NpgsqlConnection(Fixture.ConnectionString))
            {
                var required = connection.Query<(string Name, string Type)>(
                    "SELECT column_name, data_type FROM information_schema.columns WHERE table_name = @Table AND is_nullable = 'NO' AND column_default IS NULL AND is_identity = 'NO'",
                    new { Table = table });
                var parameters = new DynamicParameters();
                foreach (var (name, type) in required.Where(c => !values.ContainsKey(c.Name)))
                {
                    parameters.Add(name, type switch
                    {
                        "boolean" => (object)false,
                        "timestamp without time zone" => new DateTime(2000, 1, 1),
                        "uuid" => Guid.Empty,
                        "bytea" => new byte[0],
                        "character varying" or "text" => string.Empty,
                        "smallint" => (short)0,
                        "double precision" => 0.0,
                        "numeric" => 0m,
                        _ => 0
                    });
                }

                foreach (var value in values)
                {
                    parameters.Add(value.Key, value.Value);
                }

                var columns = parameters.ParameterNames.ToList();
                connection.Execute($"INSERT INTO \"{table}\" ({string.Join(", ", columns.Select(c => $"\"{c}\""))}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))})", parameters);
            }
        }
    }

    public class BankingAndTaxTests : IClassFixture<BankingCompanyFile>
    {
        private readonly BankingCompanyFile _file;

        public BankingAndTaxTests(BankingCompanyFile file)
        {
            _file = file;
        }

        [Fact]
        public void BankRegisterListsTheLinesOfTheBankAccountsInTheRange()
        {
            var register = _file.Service<IPresentationBankingReportsService>().GetBankRegisterList(new DateTime(2024, 4, 4), new DateTime(2024, 4, 6)).Cast<RptBankRegister>().ToList();

            var expected = new (string, string, decimal?, decimal?)[] { ("DEP001", "1-1110", 550m, null), ("DEP001", "1-1120", null, 550m), ("CR0003", "1-1120", 110m, null), ("CHQ100", "1-1110", null, 99m) };
            Assert.Equal(expected, register.Select(r => (r.IDNumber, r.Account.Identifier, r.Deposit, r.Withdrawal)));
        }

        [Fact]
        public void ReconciliationShowsTheReconciledAndTheOutstandingLines()
        {
            var rows = _file.Service<IPresentationBankingReportsService>().GetReconciliation(new[] { 1 }, new DateTime(2024, 4, 30), false).Cast<RptReconciliation>().ToList();

            Assert.Equal(new[] { ("DEP001", 1, 550m, -749m), ("CHQ100", 2, 0m, 0m), ("EFT001", 2, 0m, 0m) },
                rows.Select(r => (r.Identifier, r.ReconcileType, r.OpeningBalance.Value, r.GroupAmount.Value)));
        }

        [Fact]
        public void UndepositedFundsHoldTheReceiptsNotBankedByTheDate()
        {
            var service = _file.Service<IPresentationBankingReportsService>();

            Assert.Equal(new[] { ("CR0003", 110m, "") }, service.GetUndepositedFunds(new DateTime(2024, 4, 30)).Cast<RptUndepositedFunds>().Select(r => (r.Identifer, r.Amount.Value, r.Deposited)));
            Assert.Equal(new[] { ("CR0001", "X"), ("CR0002", "X") }, service.GetUndepositedFunds(new DateTime(2024, 4, 3)).Cast<RptUndepositedFunds>().Select(r => (r.Identifer, r.Deposited)));
        }

        [Fact]
        public void DepositSlipListsThePaymentsOfEachDeposit()
        {
            var slip = _file.Service<IPresentationBankingReportsService>().GetBankDepositSlip(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), Period13Options.AllPeriods).Cast<RptBankDepositSlip>();

            Assert.Equal(new[] { ("DEP001", "CR0001", 220m, "Cheque", "062-000"), ("DEP001", "CR0002", 330m, null, "062-000") },
                slip.Select(r => (r.DepositEvent_Description, r.BEvent_Description, r.BEvent_CachedAmount.Value, r.PMethod_Description, r.BDetail_Bank_Number)));
        }

        [Fact]
        public void ElectronicPaymentsSplitAPayByItsAllocationsAndListTheUnsentOnes()
        {
            var service = _file.Service<IPresentationBankingReportsService>();

            Assert.Equal(new[] { ("EFT001", "Smith, Jane", 300m, "11110000"), ("EFT001", "Smith, Jane", 900m, "22220000") },
                service.GetElectronicPayments(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30)).Cast<RptElectronicPayments>().Select(r => (r.HeaderDescription, r.PayeeName, r.Amount.Value, r.AccountNumber)));
            Assert.Equal(new[] { ("EP0001", "Waratah Supplies", 500m) },
                service.GetUnprocessElectronicPayment(new DateTime(2024, 4, 30)).Cast<RptUnprocessElectronicPayment>().Select(r => (r.ChequeNo, r.CardName, r.Amount.Value)));
        }

        [Fact]
        public void RemittanceAdviceOfACreditRefundListsTheSalesItPays()
        {
            var advice = Assert.Single(_file.Service<IPresentationBankingService>().GetRemittanceAdviceCreditRefunds(HostFormFilterParameters.Parse("21")).Cast<FrmRemittanceAdviceSummary>());

            Assert.Equal(("CHQ101", "Banksia Traders", 80m), (advice.ChequeNumber, advice.CompanyName, advice.ChequeAmount.Value));
            Assert.Equal(new[] { ("IN0050", 80m) }, advice.remittanceAdviceLine.Cast<FrmRemittanceAdviceLine>().Select(l => (l.InvoiceNo, l.AllocationAmount.Value)));
        }

        [Fact]
        public void TaxDetailListsTheTaxedLinesOfATaxCode()
        {
            var details = _file.Service<IPresentationBusinessEventTaxDetailService>().GetBusinessEventTaxDetails(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), 1).Cast<RptBusinessEventTaxDetails>();

            Assert.Equal(new[] { ("IN1001", 100m, true), ("PO2001", 40m, false) }, details.Select(d => (d.Identifer, d.TaxAmount.Value, d.IsCollected)));
        }

        [Fact]
        public void TransactionJournalListsTheLinesOfTheJournalAndNothingForAnEmptyPeriod()
        {
            var service = _file.Service<IPresentationTransactionJournalReportsService>();

            var disbursements = service.GetTransactionJournal(new DateTime(2024, 4, 6), new DateTime(2024, 4, 6), null, Period13Options.AllPeriods, true).Cast<RptTransactionJournal>();
            Assert.Equal(new[] { ("CHQ100", "6-1000", false, 99m), ("CHQ100", "1-1110", true, 99m) }, disbursements.Select(l => (l.EventId, l.Identifier, l.IsCredit, l.Amount)));
            Assert.Empty(service.GetTransactionJournal(new DateTime(2023, 1, 1), new DateTime(2023, 1, 31), null, Period13Options.AllPeriods, null));
            Assert.Equal("Waratah Supplies", Assert.Single(service.GetJournalHeader(5, 3).Cast<RptJournals>()).CardName);
        }
    }
}
