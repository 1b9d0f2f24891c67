/*
 * Builds the taxable payments annual file for one financial year from three payments to two
 * payees, then checks its fixed-width records. The payer's details come from
 * HostTaxablePaymentSettings.Parse, which takes semicolon-separated key=value pairs. Each payment
 * gets an event, a tax transaction, one line and one tax component. The file is then cut into
 * 704-character records, and the payee records are read field by field at fixed positions.
 */
using System;
using System.Linq;
using Host;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using Xunit;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// The taxable payments annual file, built through the host's resolution with the payer's
    /// details in the host's command-line form.
    /// </summary>
    public class ReportablePaymentsTests : IClassFixture<CompanyFileFixture>
    {
        private readonly CompanyFileFixture _fixture;

        public ReportablePaymentsTests(CompanyFileFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ContractorFileHoldsThePayerAndTheYearsTotalsOfEachPayee()
        {
            TestRows.Insert(_fixture, "Card", new { RecordID = 1, CardType = (short)16, CompanyName = "Gum Tree Builders", IsIndividual = false });
            TestRows.Insert(_fixture, "Card", new { RecordID = 2, CardType = (short)16, Name = "Smith", Name2 = "Jo", IsIndividual = true });
            TestRows.Insert(_fixture, "SupplierBuyingDetails", new { SupplierId = 1, ABNNumber = "51 824 753 556" });
            TestRows.Insert(_fixture, "TaxCode", new { RecordID = 1, Rate = 10.0, TaxCodeType = (short)1 });
            TestRows.Insert(_fixture, "TaxCode", new { RecordID = 2, Rate = 47.0, TaxCodeType = (short)2 });
            // Payments 1 and 2 fall inside financial year 2025 and payment 3 on the day after its
            // end. So payee 1's totals take only payment 1's 100 and 10 GST, not the 500 and 50 as
            // well.
            foreach (var (id, type, cardId, date, amount, tax, taxCodeId) in new[] { (1, 7, 1, new DateTime(2024, 8, 5), 100m, 10m, 1), (2, 4, 2, new DateTime(2025, 6, 30), 200m, 94m, 2), (3, 7, 1, new DateTime(2025, 7, 1), 500m, 50m, 1) })
            {
                TestRows.Insert(_fixture, "BusinessEvent", new { RecordID = id, Type = type, CardId = (int?)cardId, DateOccurred = date, TaxablePaymentsReporting = (bool?)true });
                TestRows.Insert(_fixture, "TaxTransaction", new { RecordID = id, Date = date, TaxCodeId = taxCodeId });
                // The line, event, tax transaction and component all reuse the payment's id, so
                // each tuple needs a distinct id.
                TestRows.Insert(_fixture, "BusinessEventLine", new { RecordID = id, Type = 11, LineNumber = 1, ParentBusinessEventId = (int?)id, Amount = (decimal?)amount, TaxTransactionId = (int?)id });
                // The no-ABN withholding is a tax credit on the payment; the GST is tax paid.
                var componentType = taxCodeId == 2 ? TaxTransactionComponentType.TaxCredit : TaxTransactionComponentType.Paid;
                TestRows.Insert(_fixture, "TaxTransactionComponent", new { RecordID = id, Type = (int)componentType, TaxTransactionId = id, TaxCodeId = taxCodeId, Amount = tax, CalculatedTaxAmount = tax });
            }

            var service = _fixture.CompanyFile.Application.CreateService<IContractorPaymentsService>(_fixture.CompanyFile);
            var file = service.GenerateATOFileContent("Ledger", HostTaxablePaymentSettings.Parse("AbnOrWpn=53004085616;FinancialYear=2025;CompanyName=Banksia Traders;Postcode=6000"));

            // Integer division drops any trailing characters short of a full record; eight whole
            // records are expected.
            var records = Enumerable.Range(0, file.Length / 704).Select(i => file.Substring(i * 704, 704)).ToList();
            Assert.Equal(8, records.Count);
            // The fourth record starts with the length 704, the IDENTITY marker and the payer
            // number given as AbnOrWpn. The payee fields below are 11 zero-padded digits at
            // offsets 9, 640, 651 and 662, and payee records are picked by the six characters
            // after the length.
            Assert.StartsWith("704IDENTITY53004085616", records[3]);
            // Each payee's ABN, then gross paid (the amount paid plus the no-ABN withholding), tax withheld and GST.
            Assert.Equal(new[] { ("51824753556", "00000000110", "00000000000", "00000000010"), ("00000000000", "00000000200", "00000000094", "00000000000") },
                records.Where(r => r.Substring(3, 6) == "DPAIVS").Select(r => (r.Substring(9, 11), r.Substring(640, 11), r.Substring(651, 11), r.Substring(662, 11))));
        }
    }
}
