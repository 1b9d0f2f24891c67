/*
 * Builds two company files row by row and checks the banking, remittance, tax detail, transaction
 * journal, GST and sales-tax reports against figures traced from those rows. TestRows.Insert
 * writes each row and fills every required column the caller leaves out. BankingCompanyFile and
 * TaxCompanyFile are class fixtures: xUnit builds each one once for its test class and disposes it
 * afterwards, and none of the tests here change its rows. Their private Event, Line, Journal and
 * Taxed helpers write the related rows of one transaction together, under the RecordIDs the tests
 * look for. SimpleTaxCalculator, ReportTaxCalculationHelper and the GST group key are also checked
 * directly with worked figures.
 */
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
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// Rows inserted into a test company file.
    /// </summary>
    internal static class TestRows
    {
        /// <summary>
        /// Inserts a row with the given values; the other columns that may not be null and have no
        /// default get a zero, false, empty or minimal value of their type.
        /// </summary>
        public static void Insert(CompanyFileFixture fixture, string table, object row)
        {
            // A dictionary is used as it is. Any other object, usually an anonymous one, becomes
            // name-to-value pairs from its public properties, so property names must equal column
            // names exactly, case included.
            var values = row as IDictionary<string, object>
                ?? row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));
            using (var connection = new NpgsqlConnection(fixture.ConnectionString))
            {
                // Lists the table's columns that reject NULL and have neither a default nor
                // identity generation. If the caller leaves any of these out, the INSERT fails, so
                // each missing one is filled in below.
                var required = connection.Query<(string Name, string Type)>(
                    "SELECT column_name, data_type FROM information_schema.columns WHERE table_name = @Table AND is_nullable = 'NO' AND column_default IS NULL AND is_identity = 'NO'",
                    new { Table = table });
                var parameters = new DynamicParameters();
                // Only required columns that the caller did not give get a placeholder; a value
                // the caller gave, even null, is kept.
                foreach (var (name, type) in required.Where(c => !values.ContainsKey(c.Name)))
                {
                    // The placeholder follows the column's PostgreSQL type name: false, a fixed
                    // timestamp, Guid.Empty, an empty byte array or string, or zero in the
                    // matching numeric type. Any other type, such as integer, gets the int 0.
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

                // Caller values are added after the placeholders. No name can clash, because
                // placeholders were added only for names absent from the values.
                foreach (var value in values)
                {
                    parameters.Add(value.Key, value.Value);
                }

                // The columns are taken from the parameter names, so the quoted column list and
                // the @ placeholders come out in the same order and match one to one.
                var columns = parameters.ParameterNames.ToList();
                // Table and column names are double-quoted so PostgreSQL keeps their case; every
                // value is passed as a parameter.
                connection.Execute($"INSERT INTO \"{table}\" ({string.Join(", ", columns.Select(c => $"\"{c}\""))}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))})", parameters);
            }
        }
    }

    /// <summary>
    /// A company file with a month of banking: receipts banked by a deposit, a cheque, electronic
    /// payments sent and waiting, a refund, and taxed sales, purchases and payments.
    /// </summary>
    public sealed class BankingCompanyFile : IDisposable
    {
        public BankingCompanyFile()
        {
            // Owned by this object and disposed with it.
            Fixture = new CompanyFileFixture();
            // The fiscal year ends in June, so the April 2024 activity falls in fiscal 2024.
            Insert("AccountingProperties", new { RecordID = 1, ConvertDate = new DateTime(2023, 7, 1), LastFiscalMonth = 6, CurrentFiscalYear = 2024, NumberPeriods = 12 });
            Insert("CompanyInfo", new { RecordID = 1, CompanyName = "Banksia Traders", Address = "1 Wattle St, Perth WA 6000", ABN = "11 222 333 444" });
            Insert("CompanySettings", new { RecordID = 1, CurrencyFormatCode = "AUD", CurrencyFormatName = "Australian Dollar" });
            Insert("CompanyPreferences", new { RecordID = 1, DisplayPayee = false });
            Insert("User", new { RecordID = 1, UserName = "Administrator", IsInactive = false });
            // Seven accounts as (record ID, identifier, name, type, subtype). Petty cash, account
            // 7, gets no journal lines, and the reconciliation test expects a single empty row for
            // it.
            foreach (var (id, identifier, name, type, subType) in new[] { (1, "1-1110", "Cheque Account", 1, 1), (2, "1-1120", "Undeposited Funds", 1, 1), (3, "1-1180", "Electronic Clearing", 1, 1), (4, "4-1000", "Sales", 4, 11), (5, "6-1000", "Office Expenses", 6, 15), (6, "2-1200", "Trade Creditors", 2, 7), (7, "1-1130", "Petty Cash", 1, 1) })
            {
                Insert("Account", new { RecordID = id, Identifier = identifier, AccountName = name, AcctType = (short)type, SubAcctType = (short)subType, IsVisible = true });
            }

            // Default slots 9 and 10 name undeposited funds (account 2) and electronic clearing
            // (account 3).
            Insert("CompanyDefaultAccount", new { RecordID = 1, AccountIndex = 9, AccountRecordId = 2 });
            Insert("CompanyDefaultAccount", new { RecordID = 2, AccountIndex = 10, AccountRecordId = 3 });
            Insert("Card", new { RecordID = 1, CardType = (short)15, CompanyName = "Acacia Cafe", IsIndividual = false, IsVisible = true });
            Insert("Card", new { RecordID = 2, CardType = (short)16, CompanyName = "Waratah Supplies", IsIndividual = false, IsVisible = true });
            // The one individual card; the electronic payments test expects it shown as "Smith,
            // Jane", surname first.
            Insert("Card", new { RecordID = 3, CardType = (short)17, Name = "Smith", Name2 = "Jane", IsIndividual = true, IsVisible = true });
            Insert("PaymentMethod", new { RecordID = 1, Description = "Cheque" });
            // Payment details with the cheque method, attached only to CR0001. The deposit slip
            // therefore shows "Cheque" for that receipt and null for CR0002.
            Insert("PaymentDetails", new { RecordID = 1, PaymentMethodId = 1, ChequeNumber = "1001" });
            // Bank details 1 belong to the cheque account through AccountBankDetail below. Details
            // 2 and 3 are the two accounts that card 3's pay is split between.
            Insert("BankingDetails", new { RecordID = 1, BankNumber = "062-000", AccountNumber = "12345678" });
            Insert("BankingDetails", new { RecordID = 2, BankNumber = "012-012", AccountNumber = "11110000" });
            Insert("BankingDetails", new { RecordID = 3, BankNumber = "012-012", AccountNumber = "22220000" });
            Insert("AccountBankDetail", new { RecordID = 1, AccountRecordId = 1, BankingDetailsId = 1 });
            // The pay split: allocation 1 with 25 yields 300 of the 1200 pay, a quarter, and
            // allocation 2 takes the remaining 900.
            Insert("EmployeePayAllocation", new { RecordID = 1, EmployeeId = 3, AllocationType = 0, AllocationAmount = 25m, BankingDetailsId = 2, AllocationIndex = 1 });
            Insert("EmployeePayAllocation", new { RecordID = 2, EmployeeId = 3, AllocationType = 1, AllocationAmount = 0m, BankingDetailsId = 3, AllocationIndex = 2 });

            // Two receipts into undeposited funds banked on 4 April, a third still waiting.
            Event(1, 5, "2024-04-02", "CR0001", 2, 1, 220m, new { IsDeposited = true, PaymentDetailsId = 1 });
            Event(2, 11, "2024-04-03", "CR0002", 2, 1, 330m, new { IsDeposited = true });
            // CR0003 is not marked deposited and no deposit line points at it, so it is the
            // receipt still waiting.
            Event(3, 11, "2024-04-05", "CR0003", 2, 1, 110m, new { IsDeposited = false });
            // The deposit posts to the cheque account for 550 = 220 + 330, and the two lines below
            // tie it to the receipts it banks.
            Event(4, 5, "2024-04-04", "DEP001", 1, null, 550m, new { });
            Line(1, 48, 4, 1, 220m);
            Line(2, 55, 4, 2, 330m);
            // A cheque, a bill paid electronically and not yet sent, and a pay sent by EFT001.
            Event(5, 4, "2024-04-06", "CHQ100", 1, 2, 99m, new { });
            // EP0001 pays supplier card 2 from the clearing account and is not yet processed, so
            // it is the only unsent electronic payment.
            Event(6, 14, "2024-04-08", "EP0001", 3, 2, 500m, new { IsElectronicallyProcessed = false });
            Event(7, 17, "2024-04-10", "EP0002", 3, 3, 1200m, new { IsElectronicallyProcessed = true });
            // EFT001 sends 1200 from the cheque account, and the line below ties it to pay event
            // 7.
            Event(8, 4, "2024-04-12", "EFT001", 1, null, 1200m, new { });
            Line(3, 64, 8, 7, 1200m);
            // Each journal carries its event's two lines. Only the deposit's line to the cheque
            // account has a reconciled date, 30 April.
            Journal(1, 2, "2024-04-02", 1, "CR0001", (2, 220m, false, null), (4, 220m, true, null));
            Journal(2, 2, "2024-04-03", 2, "CR0002", (2, 330m, false, null), (4, 330m, true, null));
            Journal(3, 2, "2024-04-05", 3, "CR0003", (2, 110m, false, null), (4, 110m, true, null));
            Journal(4, 2, "2024-04-04", 4, "DEP001", (1, 550m, false, new DateTime(2024, 4, 30)), (2, 550m, true, null));
            // The cheque credits the bank 99 and debits office expenses.
            Journal(5, 3, "2024-04-06", 5, "CHQ100", (1, 99m, true, null), (5, 99m, false, null));
            Journal(6, 3, "2024-04-08", 6, "EP0001", (3, 500m, true, null), (6, 500m, false, null));
            Journal(7, 3, "2024-04-10", 7, "EP0002", (3, 1200m, true, null), (5, 1200m, false, null));
            // By 30 April the cheque account's lines are 550 - 99 - 1200 = -749.
            Journal(8, 3, "2024-04-12", 8, "EFT001", (1, 1200m, true, null), (3, 1200m, false, null));

            // A refund paid to a customer for the credit of one sale.
            Event(20, 6, "2024-03-20", "IN0050", null, 1, -80m, new { });
            Event(21, 12, "2024-04-15", "CHQ101", 1, 1, 80m, new { });
            // The refund line ties refund 21 to sale 20 for 80; the remittance advice lists the
            // sale through it.
            Insert("BusinessEventLine", new { RecordID = 10, Type = 45, ParentBusinessEventId = 21, SaleEventId = 20, Amount = 80m, AmountForeign = 0m });

            // GST on a sale and on a purchase.
            Insert("TaxCode", new { RecordID = 1, Code = "GST", Description = "Goods & Services Tax", Rate = 10.0, TaxCodeType = (short)1, IncludeInGstReturn = true });
            // A sale of 1000 with tax 100, and a purchase of 400 with tax 40.
            Event(30, 6, "2024-04-05", "IN1001", 4, 1, 1000m, new { CachedTaxAmount = 100m });
            Event(31, 7, "2024-04-07", "PO2001", 6, 2, 400m, new { CachedTaxAmount = 40m });
            // For each one: a tax transaction under code 1, one component with the tax, and a line
            // of ten times the tax (1000 and 400) tied to the tax transaction. The bool marks tax
            // collected or paid.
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

        /// <summary>
        /// Starts from the common columns, including a memo built from the number. Then it copies
        /// every property of extra over them, so extra can override, for example, CachedTaxAmount.
        /// </summary>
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
            // Ties a deposit or payment batch event to an event it includes, through
            // OriginalEventId.
            Insert("BusinessEventLine", new { RecordID = id, Type = type, ParentBusinessEventId = depositOrBatchId, OriginalEventId = originalEventId, Amount = amount, AmountForeign = 0m });
        }

        /// <summary>
        /// Writes a journal transaction and one JournalLine per tuple; the lines are given no
        /// RecordID.
        /// </summary>
        private void Journal(int id, int journalType, string date, int eventId, string number, params (int Account, decimal Amount, bool IsCredit, DateTime? Reconciled)[] lines)
        {
            Insert("JournalTransaction", new { RecordID = id, JournalType = journalType, DateOccurred = DateTime.Parse(date), BusinessEventId = eventId, EventIdentifier = number, UserId = 1 });
            foreach (var line in lines)
            {
                Insert("JournalLine", new { JournalTransactionRecordId = id, AccountRecordId = line.Account, line.Amount, AmountForeign = 0m, line.IsCredit, ReconciledDate = line.Reconciled });
            }
        }

        private void Insert(string table, object row) => TestRows.Insert(Fixture, table, row);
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
            // 4 to 6 April inclusive.
            var register = _file.Service<IPresentationBankingReportsService>().GetBankRegisterList(new DateTime(2024, 4, 4), new DateTime(2024, 4, 6)).Cast<RptBankRegister>().ToList();

            // The deposit gives a line on the bank and one on undeposited funds. CR0003 on the 5th
            // and CHQ100 on the 6th follow it. The receipts of 2 and 3 April fall outside the
            // range.
            var expected = new (string, string, decimal?, decimal?)[] { ("DEP001", "1-1110", 550m, null), ("DEP001", "1-1120", null, 550m), ("CR0003", "1-1120", 110m, null), ("CHQ100", "1-1110", null, 99m) };
            Assert.Equal(expected, register.Select(r => (r.IDNumber, r.Account.Identifier, r.Deposit, r.Withdrawal)));
        }

        [Fact]
        public void ReconciliationShowsTheReconciledAndTheOutstandingLinesAndOneRowForAnAccountWithoutLines()
        {
            var rows = _file.Service<IPresentationBankingReportsService>().GetReconciliation(new[] { 1, 7 }, new DateTime(2024, 4, 30), false).Cast<RptReconciliation>().ToList();

            // DEP001, reconciled on 30 April, is type 1 with 550. CHQ100 and EFT001 are
            // outstanding, type 2. The group amount -749 is the cheque account's 550 - 99 - 1200.
            // Petty cash gives one row with no identifier.
            Assert.Equal(new[] { (1, "DEP001", 1, 550m, -749m), (1, "CHQ100", 2, 0m, 0m), (1, "EFT001", 2, 0m, 0m), (7, null, 0, 0m, 0m) },
                rows.Select(r => (r.AccountID.Value, r.Identifier, r.ReconcileType, r.OpeningBalance.Value, r.GroupAmount.Value)));
        }

        [Fact]
        public void UndepositedFundsHoldTheReceiptsNotBankedByTheDate()
        {
            var service = _file.Service<IPresentationBankingReportsService>();

            // By 30 April only CR0003 is unbanked, and it has no deposited mark.
            Assert.Equal(new[] { ("CR0003", 110m, "") }, service.GetUndepositedFunds(new DateTime(2024, 4, 30)).Cast<RptUndepositedFunds>().Select(r => (r.Identifer, r.Amount.Value, r.Deposited)));
            // On 3 April, CR0001 and CR0002 are not yet banked, because DEP001 is dated the 4th.
            // Both carry IsDeposited, shown as "X".
            Assert.Equal(new[] { ("CR0001", "X"), ("CR0002", "X") }, service.GetUndepositedFunds(new DateTime(2024, 4, 3)).Cast<RptUndepositedFunds>().Select(r => (r.Identifer, r.Deposited)));
        }

        [Fact]
        public void DepositSlipListsThePaymentsOfEachDeposit()
        {
            var slip = _file.Service<IPresentationBankingReportsService>().GetBankDepositSlip(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), Period13Options.AllPeriods).Cast<RptBankDepositSlip>();

            // Both receipts of DEP001, each with the bank number of the cheque account it went
            // into.
            Assert.Equal(new[] { ("DEP001", "CR0001", 220m, "Cheque", "062-000"), ("DEP001", "CR0002", 330m, null, "062-000") },
                slip.Select(r => (r.DepositEvent_Description, r.BEvent_Description, r.BEvent_CachedAmount.Value, r.PMethod_Description, r.BDetail_Bank_Number)));
        }

        [Fact]
        public void ElectronicPaymentsSplitAPayByItsAllocationsAndListTheUnsentOnes()
        {
            var service = _file.Service<IPresentationBankingReportsService>();

            // EP0002's 1200 pay, sent by EFT001, split into 300 and 900 over card 3's two bank
            // accounts.
            Assert.Equal(new[] { ("EFT001", "Smith, Jane", 300m, "11110000"), ("EFT001", "Smith, Jane", 900m, "22220000") },
                service.GetElectronicPayments(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30)).Cast<RptElectronicPayments>().Select(r => (r.HeaderDescription, r.PayeeName, r.Amount.Value, r.AccountNumber)));
            // EP0001 is the only payment with IsElectronicallyProcessed false.
            Assert.Equal(new[] { ("EP0001", "Waratah Supplies", 500m) },
                service.GetUnprocessElectronicPayment(new DateTime(2024, 4, 30)).Cast<RptUnprocessElectronicPayment>().Select(r => (r.ChequeNo, r.CardName, r.Amount.Value)));
        }

        [Fact]
        public void RemittanceAdviceOfACreditRefundListsTheSalesItPays()
        {
            // "21" selects refund event 21.
            var advice = Assert.Single(_file.Service<IPresentationBankingService>().GetRemittanceAdviceCreditRefunds(HostFormFilterParameters.Parse("21")).Cast<FrmRemittanceAdviceSummary>());

            // The company name comes from CompanyInfo, and the amount is the refund's 80.
            Assert.Equal(("CHQ101", "Banksia Traders", 80m), (advice.ChequeNumber, advice.CompanyName, advice.ChequeAmount.Value));
            // The line is the credit sale that the refund line names.
            Assert.Equal(new[] { ("IN0050", 80m) }, advice.remittanceAdviceLine.Cast<FrmRemittanceAdviceLine>().Select(l => (l.InvoiceNo, l.AllocationAmount.Value)));
        }

        [Fact]
        public void TaxDetailListsTheTaxedLinesOfATaxCode()
        {
            var details = _file.Service<IPresentationBusinessEventTaxDetailService>().GetBusinessEventTaxDetails(new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), 1).Cast<RptBusinessEventTaxDetails>();

            // The collected sale and the paid purchase under code 1.
            Assert.Equal(new[] { ("IN1001", 100m, true), ("PO2001", 40m, false) }, details.Select(d => (d.Identifer, d.TaxAmount.Value, d.IsCollected)));
        }

        [Fact]
        public void TransactionJournalListsTheLinesOfTheJournalAndNothingForAnEmptyPeriod()
        {
            var service = _file.Service<IPresentationTransactionJournalReportsService>();

            var disbursements = service.GetTransactionJournal(new DateTime(2024, 4, 6), new DateTime(2024, 4, 6), null, Period13Options.AllPeriods, true).Cast<RptTransactionJournal>();
            // 6 April holds only CHQ100. The expense debit comes first, although Journal inserted
            // the bank credit first.
            Assert.Equal(new[] { ("CHQ100", "6-1000", false, 99m), ("CHQ100", "1-1110", true, 99m) }, disbursements.Select(l => (l.EventId, l.Identifier, l.IsCredit, l.Amount)));
            // The file holds no events in January 2023.
            Assert.Empty(service.GetTransactionJournal(new DateTime(2023, 1, 1), new DateTime(2023, 1, 31), null, Period13Options.AllPeriods, null));
            // CHQ100, event 5, names card 2.
            Assert.Equal("Waratah Supplies", Assert.Single(service.GetJournalHeader(5, 3).Cast<RptJournals>()).CardName);
        }
    }

    /// <summary>
    /// A company file with taxed sales, purchases and money spent and received in April 2024,
    /// a sale half paid, a purchase paid in full, a credit note, a sale at a second rate, a line
    /// whose tax was changed by hand, and tax codes of a threshold and of consolidated kinds.
    /// </summary>
    public sealed class TaxCompanyFile : IDisposable
    {
        public TaxCompanyFile()
        {
            Fixture = new CompanyFileFixture();
            Insert("AccountingProperties", new { RecordID = 1, ConvertDate = new DateTime(2023, 7, 1), LastFiscalMonth = 6, CurrentFiscalYear = 2024, NumberPeriods = 12 });
            Insert("CompanyInfo", new { RecordID = 1, CompanyName = "Kowhai Traders", TaxNumber = "123-456-789" });
            Insert("CompanySettings", new { RecordID = 1, CurrencyFormatCode = "NZD" });
            Insert("CompanyPreferences", new { RecordID = 1, DisplayPayee = false });
            // Accounts as (id, identifier, type, default tax code). Sales defaults to GST (code 1)
            // and the expense account to E (code 2).
            foreach (var (id, identifier, type, taxCode) in new[] { (1, "1-1110", 1, (int?)null), (2, "2-1310", 2, null), (3, "2-1330", 2, null), (4, "4-1000", 4, (int?)1), (5, "6-1000", 6, (int?)2) })
            {
                Insert("Account", new { RecordID = id, Identifier = identifier, AccountName = identifier, AcctType = (short)type, IsVisible = true, TaxCodeRecordId = taxCode });
            }

            Insert("Card", new { RecordID = 1, CardType = (short)15, CompanyName = "Rata Cafe", IsIndividual = false, IsVisible = true });
            Insert("TaxCode", new { RecordID = 1, Code = "GST", Description = "Goods and Services Tax", Rate = 15.0, TaxCodeType = (short)1, IncludeInGstReturn = true });
            Insert("TaxCode", new { RecordID = 2, Code = "E", Description = "Exempt", Rate = 0.0, TaxCodeType = (short)1, IncludeInGstReturn = true });
            // LCT is the only code with a threshold, 330. WET, CON and WHT are of other types, and
            // CON is linked to LCT and WET by the two rows that follow.
            Insert("TaxCode", new { RecordID = 3, Code = "LCT", Description = "Luxury car tax", Rate = 33.0, Threshold = 330m, TaxCodeType = (short)6 });
            Insert("TaxCode", new { RecordID = 4, Code = "WET", Description = "Wine equalisation tax", Rate = 29.0, TaxCodeType = (short)8 });
            Insert("TaxCode", new { RecordID = 5, Code = "CON", Description = "LCT and WET", Rate = 0.0, TaxCodeType = (short)4 });
            Insert("TaxCode", new { RecordID = 6, Code = "WHT", Description = "Withholding", Rate = 20.0, TaxCodeType = (short)11 });
            Insert("ConsolidatedTaxCode", new { TaxCodeOwnerRecordId = 5, TaxCodeElementRecordId = 3 });
            Insert("ConsolidatedTaxCode", new { TaxCodeOwnerRecordId = 5, TaxCodeElementRecordId = 4 });
            // GST collected posts to 2-1310 and GST paid to 2-1330, the two accounts in the
            // reconciliation rows.
            Insert("TaxCodeCollectedAccount", new { TaxCodeId = 1, AccountRecordId = 2 });
            Insert("TaxCodePaidAccount", new { TaxCodeId = 1, AccountRecordId = 3 });

            // A sale of 1000 + 150, half paid on 20 April; a purchase of 400 + 60 paid on 22 April; a
            // cash sale of 100 + 15 entered under E although its account's code is GST; a credit
            // note of -200 - 30; a sale at the old rate of 12.5%; a sale whose tax was typed as 16.
            Taxed(1, 6, "2024-04-05", "IN1001", 1000m, 150m, 150m, 15.0, 1, true, 4);
            Taxed(2, 7, "2024-04-07", "PO2001", 400m, 60m, 60m, 15.0, 1, false, 5);
            Taxed(3, 5, "2024-04-09", "CR2001", 100m, 15m, 15m, 15.0, 1, true, 4, taxCodeOnLine: 2);
            Taxed(4, 6, "2024-04-25", "IN1003", -200m, -30m, -30m, 15.0, 1, true, 4);
            Taxed(5, 6, "2024-04-26", "IN1004", 80m, 10m, 10m, 12.5, 1, true, 4);
            Taxed(6, 6, "2024-04-27", "IN1005", 100m, 16m, 15m, 15.0, 1, true, 4);
            // CR2002 receives 575, half of IN1001's 1150, and its line applies the amount to sale
            // 1.
            Event(10, 11, "2024-04-20", "CR2002", 575m);
            Insert("BusinessEventLine", new { RecordID = 10, Type = 43, ParentBusinessEventId = 10, SaleEventId = 1, Amount = 575m, AmountForeign = 0m });
            // CHQ201 pays 460 = 400 + 60, all of PO2001.
            Event(11, 14, "2024-04-22", "CHQ201", 460m);
            Insert("BusinessEventLine", new { RecordID = 11, Type = 58, ParentBusinessEventId = 11, PurchaseEventId = 2, Amount = 460m, AmountForeign = 0m });
        }

        public CompanyFileFixture Fixture { get; }

        public T Service<T>() where T : class => Fixture.CompanyFile.Application.CreateService<T>(Fixture.CompanyFile);

        public void Dispose() => Fixture.Dispose();

        private void Event(int id, int type, string date, string number, decimal amount, decimal tax = 0m)
        {
            // Every event here is for card 1.
            Insert("BusinessEvent", new { RecordID = id, Type = type, DateOccurred = DateTime.Parse(date), Description = number, Memo = "Memo " + number, CardId = 1, CachedAmount = amount, CachedTaxAmount = tax });
        }

        /// <summary>
        /// Writes one taxed transaction: the event, its tax transaction, one component and one line
        /// on the given account. taxCodeOnLine replaces the code on the tax transaction and the
        /// component but not the account's default code, and that difference is what the exceptions
        /// test finds for CR2001.
        /// </summary>
        private void Taxed(int id, int type, string date, string number, decimal amount, decimal tax, decimal calculatedTax, double rate, int taxCodeId, bool collected, int accountId, int? taxCodeOnLine = null)
        {
            Event(id, type, date, number, amount, tax);
            Insert("TaxTransaction", new { RecordID = id, Date = DateTime.Parse(date), TaxCodeId = taxCodeOnLine ?? taxCodeId, IsCollected = collected });
            Insert("TaxTransactionComponent", new { RecordID = id, Type = 2, TaxTransactionId = id, TaxCodeId = taxCodeOnLine ?? taxCodeId, Amount = tax, Rate = rate, CalculatedTaxAmount = calculatedTax, TaxBasisAmount = amount });
            // Line type 85 for a sale (event type 6), 84 for a purchase (7), and 6 for any other
            // event, such as the receive-money CR2001.
            Insert("BusinessEventLine", new { RecordID = id, Type = type == 6 ? 85 : type == 7 ? 84 : 6, ParentBusinessEventId = id, AccountId = accountId, Amount = amount, AmountForeign = 0m, TaxTransactionId = id, LineNumber = 1 });
        }

        private void Insert(string table, object row) => TestRows.Insert(Fixture, table, row);
    }

    public class GstAndSalesTaxTests : IClassFixture<TaxCompanyFile>
    {
        private static readonly DateTime April1 = new DateTime(2024, 4, 1);
        private static readonly DateTime April30 = new DateTime(2024, 4, 30);

        private readonly TaxCompanyFile _file;

        public GstAndSalesTaxTests(TaxCompanyFile file)
        {
            _file = file;
        }

        [Fact]
        public void GstReportGivesTheTaxOfTheSalesAndPurchasesOfAPeriodAndNothingForAnEmptyOne()
        {
            var service = _file.Service<IPresentationGstReportService>();

            var summary = service.GetGstSummaryAccrual(April1, April30, Period13Options.AllPeriods, new[] { 1 }).Cast<RptGSTDetail>().ToList();
            // IN1005 shows its posted 16, not the calculated 15. CR2001 is under code 2, so the
            // filter on code 1 leaves it out.
            Assert.Equal(new[] { ("IN1001", 150m), ("IN1003", -30m), ("IN1004", 10m), ("IN1005", 16m) }, summary.Where(d => d.IsSale).Select(d => (d.IDNumber, d.TaxCollected.Value)));
            Assert.Equal(new[] { ("PO2001", 60m) }, summary.Where(d => !d.IsSale).Select(d => (d.IDNumber, d.TaxPaid.Value)));
            // April 2023 holds no tax transactions.
            Assert.Empty(service.GetGstSummaryAccrual(new DateTime(2023, 4, 1), new DateTime(2023, 4, 30), Period13Options.AllPeriods, new[] { 1 }));
            var note = Assert.Single(service.GetGstDetailDebitNotesAndCreditNotes(April1, April30, Period13Options.AllPeriods).Cast<RptGstDetailDebitNotesAndCreditNotes>());
            // The credit note keeps its negative value and tax.
            Assert.Equal(("IN1003", -200m, -30m), (note.IDNumber, note.Amount, note.TaxAmount));
        }

        [Fact]
        public void GstDetailOnACashBasisTakesThePaidShareOfEachTransaction()
        {
            var cash = _file.Service<IPresentationGstReportService>().GetGstDetailCash(April1, April30, Period13Options.AllPeriods, new[] { 1 }).Cast<RptGSTDetail>().ToList();

            var sale = Assert.Single(cash, d => d.IDNumber == "IN1001");
            // IN1001 is half paid on 20 April, 575 of 1150. So half its 1000 value and half its
            // 150 tax count, dated on the payment.
            Assert.Equal((new DateTime(2024, 4, 20), 500m, 75m), (sale.Date, sale.SaleValue.Value, sale.TaxCollected.Value));
            var purchase = Assert.Single(cash, d => d.IDNumber == "PO2001");
            // PO2001 is paid in full, so all of its value and tax count.
            Assert.Equal((400m, 60m), (purchase.PurchaseValue.Value, purchase.TaxPaid.Value));
            // IN1004 has no payment, so it does not appear on a cash basis.
            Assert.DoesNotContain(cash, d => d.IDNumber == "IN1004");
        }

        [Fact]
        public void SalesTaxReportsReconcileListAndCheckTheTaxCodes()
        {
            var service = _file.Service<IPresentationGstSalesTaxReportsService>();

            var reconciliation = service.GetTaxInformationReconciliationSummaryList(April1, April30, Period13Options.AllPeriods).Cast<RptTaxInformationReconciliation>();
            // Collected 150 - 30 + 10 + 16 = 146, and paid 60.
            Assert.Equal(new[] { ("2-1310", 146m, 0m), ("2-1330", 0m, 60m) }, reconciliation.Select(r => (r.AccountIdentifier, r.TaxCollected, r.TaxPaid)));
            var variance = Assert.Single(service.GetTaxAmountVarianceList(April1, April30, Period13Options.AllPeriods).Cast<RptTaxAmountVariance>());
            // Only IN1005's posted tax differs from its calculated tax.
            Assert.Equal(("IN1005", 16m, 15m), (variance.TransactionReferenceCode, variance.PostedTax, variance.CalculatedTax));
            var exception = Assert.Single(service.GetTaxCodeExceptionsCashList(April1, April30, 0, Period13Options.AllPeriods).Cast<RptTaxCodeExceptions>());
            // CR2001 was entered under E, while its account 4-1000 defaults to GST.
            Assert.Equal(("CR2001", "E", "GST"), (exception.IdNumber, exception.EnteredCode, exception.DefaultCode));
            // All six codes, in alphabetical order.
            Assert.Equal(new[] { "CON", "E", "GST", "LCT", "WET", "WHT" }, service.GetRptTaxCodeList().Cast<RptTaxCodeList>().Select(t => t.Code));
        }

        [Fact]
        public void NewZealandReturnOnAnAccrualBasisAndOnACashBasis()
        {
            var service = _file.Service<IPresentationGstSalesTaxReportsService>();

            var accrual = (RptNZGSTReturnForm)service.GetNZGSTReturnForm(new HostNZGSTReturnOptions { ReportingFrequency = NZGSTReportingPeriod.TwoMonthly, LastReportingDate = April30, ReportingBasis = NZGSTAccountingBasis.Accrual });
            // GST collected (box 8) takes the 15 entered under E as well; GST paid is box 12.
            Assert.Equal((new DateTime(2024, 3, 1), new DateTime(2024, 5, 28), 161m, 60m, 101m, true), (accrual.FromDate, accrual.DueDate, accrual.Box8, accrual.Box12, accrual.Box15, accrual.IsToPay));
            var cash = (RptNZGSTReturnForm)service.GetNZGSTReturnForm(new HostNZGSTReturnOptions { ReportingFrequency = NZGSTReportingPeriod.TwoMonthly, LastReportingDate = April30, ReportingBasis = NZGSTAccountingBasis.Cash });
            // On a cash basis, box 8 takes IN1001's paid 75 and CR2001's 15.
            Assert.Equal((75m + 15m, 60m), (cash.Box8, cash.Box12));
            // A frequency of None yields exactly one validation error.
            var invalid = Assert.Single(service.Validate(new HostNZGSTReturnOptions { ReportingFrequency = NZGSTReportingPeriod.None, LastReportingDate = April30 }));
            Assert.Equal(VALNEVIK.Huxley.API.Core.Validation.ValidationCodes.NZGSTReportingFrequencyNotSet, invalid.Code);
        }

        [Theory]
        [InlineData(0.0, 100.0, 80.0, 0.0)]
        [InlineData(0.1, 100.0, 150.0, 5.0)]
        [InlineData(0.1, 100.0, -150.0, -5.0)]
        [InlineData(0.15, 0.0, 200.0, 30.0)]
        public void SimpleTaxCalculatorTaxesTheAmountAboveTheThreshold(double rate, double threshold, double amount, double tax)
        {
            var calculator = new SimpleTaxCalculator((decimal)rate, (decimal)threshold);

            // For example, rate 0.1 above 100 on 150 gives 0.1 × 50 = 5. On -150 it gives -5, so
            // the threshold applies to the size of the amount. A threshold of 0 taxes all of 200
            // at 15%, which is 30.
            Assert.Equal((decimal)tax, calculator.CalculateTax((decimal)amount));
        }

        [Fact]
        public void SimpleTaxCalculatorTakesTheTaxOutOfAnAmountAboveTheThreshold()
        {
            // 150 + 0.1 × (150 - 100) = 155, so 155 maps back to 150; and 200 + 15% of 200 = 230
            // maps back to 200.
            Assert.Equal(150m, new SimpleTaxCalculator(0.1m, 100m).GetTaxExclusiveAmount(155m));
            Assert.Equal(200m, new SimpleTaxCalculator(0.15m, 0m).GetTaxExclusiveAmount(230m));
        }

        [Fact]
        public void TaxCalculationConvertsBetweenInclusiveAndExclusiveValues()
        {
            // The code IDs below are the TaxCode rows of TaxCompanyFile.
            var helper = new ReportTaxCalculationHelper(_file.Fixture.CompanyFile);

            // A plain code: its rate on top; a GST code passes the amount through.
            Assert.Equal(129m, Math.Round(helper.CalculateInclusiveValueFromExclusive(100m, 4), 2));
            Assert.Equal(100m, Math.Round(helper.CalculateExclusiveValueFromInclusive(129m, 4, 1.0), 2));
            Assert.Equal(100m, helper.CalculateInclusiveValueFromExclusive(100m, 1));
            // A threshold code: 33% on the part above 330 less GST (330 / 1.15), nothing below it.
            Assert.Equal(100m, helper.CalculateInclusiveValueFromExclusive(100m, 3));
            // 330 / 1.15 ≈ 286.96, and 500 - 286.96 = 213.04; × 0.33 ≈ 70.30, so the total is
            // about 570.30.
            Assert.Equal(Math.Round(500m + (500m - 330m / 1.15m) * 0.33m, 2), Math.Round(helper.CalculateInclusiveValueFromExclusive(500m, 3), 2));
            // The round trip through the threshold code gives back 500.
            Assert.Equal(500m, Math.Round(helper.CalculateExclusiveValueFromInclusive(helper.CalculateInclusiveValueFromExclusive(500m, 3), 3, 1.0), 2));
            // A consolidated code: the threshold part of its LCT element and the WET element's 29% on the whole.
            var consolidated = helper.CalculateInclusiveValueFromExclusive(500m, 5);
            // Adds WET's 500 × 0.29 = 145 to the LCT figure, about 715.30 in all.
            Assert.Equal(Math.Round(500m + (500m - 330m / 1.15m) * 0.33m + 500m * 0.29m, 2), Math.Round(consolidated, 2));
            Assert.Equal(500m, Math.Round(helper.CalculateExclusiveValueFromInclusive(consolidated, 5, 1.0), 2));
            // A withholding code counts its rate negative.
            Assert.Equal(80m, Math.Round(helper.CalculateInclusiveValueFromExclusive(100m, 6), 2));
        }

        [Fact]
        public void GstReportGroupsByTaxCodeAndRateAndCountsOnAnAccrualOrACashBasis()
        {
            // Two keys are equal only when both the code and the rate match.
            Assert.True(new GSTReportTaxCodeGroupKey(1, 15.0).Equals(new GSTReportTaxCodeGroupKey(1, 15.0)));
            Assert.False(new GSTReportTaxCodeGroupKey(1, 15.0).Equals(new GSTReportTaxCodeGroupKey(1, 12.5)));
            Assert.False(new GSTReportTaxCodeGroupKey(1, 15.0).Equals(new GSTReportTaxCodeGroupKey(2, 15.0)));

            var runner = _file.Service<IReportRunnerService>();
            var accrual = runner.GetGSTReport(April1, April30, false, true);
            // At 15%, collected tax is 150 - 30 + 16 = 136; at 12.5%, it is IN1004's 10.
            Assert.Equal(new Dictionary<double, decimal> { [15.0] = 136m, [12.5] = 10m }, accrual.GetTaxCollectedGroupedByTaxRate(1));
            Assert.Equal(146m, accrual.GetTaxCollected(1));
            // 16 is IN1005's tax alone, the one line whose posted tax differs from its calculated
            // tax.
            Assert.Equal(16m, accrual.GetTaxCollected(1, true));
            Assert.Equal(60m, accrual.GetTaxPaid(1));
            // The purchase value includes tax: 400 + 60.
            Assert.Equal(460m, accrual.GetPurchaseValue(1));

            var cash = runner.GetGSTReport(April1, April30, false, false);
            // On a cash basis only IN1001's paid half counts: 75 of tax, on 575 received.
            Assert.Equal(75m, cash.GetTaxCollected(1));
            Assert.Equal(575m, cash.GetSaleValue(1));
            Assert.Equal(60m, cash.GetTaxPaid(1));
            // CR2001 is a cash sale under code 2, so its 15 counts on a cash basis.
            Assert.Equal(15m, cash.GetTaxCollected(2));
            // LCT, code 3, has no transactions.
            Assert.False(cash.HasTaxCollected(3));
        }
    }
}
