/*
 * Builds the contractor payments file text and runs the on-screen contractor payments report for
 * one company file. GenerateATOFileContent fills a ContractorPaymentsDataRecord in four steps
 * (software name, supplier, payer, payees with their totals) and then hands the whole record to
 * ContractorPaymentsEmpDupeEngine, returning the string its Process call produces. Report and
 * repository objects come from factory delegates, so a caller of the internal constructor can
 * substitute them, while the public constructor uses the default implementations. Each report run
 * gets a delegate that opens a new data context from the company file instead of a shared context.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Linq;
  using VALNEVIK.Huxley.API.Configuration;
  using VALNEVIK.Huxley.API.Core;
  using VALNEVIK.Huxley.API.Entities;
  using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
  using VALNEVIK.Huxley.Presentation.API;
  using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;
  using VALNEVIK.Huxley.Presentation.Core;
  using VALNEVIK.Huxley.Services.Core;
  using VALNEVIK.Huxley.ServiceModel;
  using VALNEVIK.Huxley.Utilities;

  [RegisterProfiledType(typeof(IContractorPaymentsService), ProductCode.Any, ComplianceRegion.Any)]
  [EndpointContract(typeof(IContractorPaymentsService))]
  public class ContractorPaymentsService : Service, IContractorPaymentsService
  {
    private readonly Func<IContractorPaymentReport> _reportCreator;
    private readonly Func<IContractorPaymentsRepository> _repositoryCreator;

    internal ContractorPaymentsService(ICompanyFile companyFile, Func<IContractorPaymentReport> reportCreator, Func<IContractorPaymentsRepository> repositoryCreator)
      : base(companyFile)
    {
      // A null factory falls back to the real report or repository, and the repository default
      // captures the same company file the service was given.
      _reportCreator = reportCreator ?? (() => new ContractorPaymentsReport());
      _repositoryCreator = repositoryCreator ?? (() => new ContractorPaymentsRepository(companyFile));
    }

    public ContractorPaymentsService(ICompanyFile companyFile)
      : this(companyFile, null, null)
    {
    }

    /// <summary>
    /// All four fill steps must finish before the engine is created, since the engine receives the
    /// completed record and its output is the method's result.
    /// </summary>
    public string GenerateATOFileContent(string productName, ITaxablePaymentSettings taxablePaymentSettings)
    {
        var contractorPaymentsData = new ContractorPaymentsDataRecord();

        FillSoftwareInfo(productName, contractorPaymentsData);

        FillSupplierInfo(taxablePaymentSettings, contractorPaymentsData);

        FillPayerInfo(taxablePaymentSettings, contractorPaymentsData);

        FillTransactions(taxablePaymentSettings, contractorPaymentsData);

        var engine = new ContractorPaymentsEmpDupeEngine(contractorPaymentsData);

        return engine.Process();
    }

    private void FillSoftwareInfo(string productName, ContractorPaymentsDataRecord contractorPaymentsData)
    {
      // The version comes from the assembly holding the service interface, so the software name
      // reads as the product name, the word VERSION and that assembly's version.
      var versionNumber = GetVesionNumber();

      var softwareName = string.Format("{0} VERSION {1}", productName, versionNumber);

      contractorPaymentsData.SoftwareData.SoftwareName = softwareName;
    }

    private void FillPayerInfo(ITaxablePaymentSettings taxablePaymentSettings, ContractorPaymentsDataRecord contractorPaymentsData)
    {
      var payerData = contractorPaymentsData.PayerData;

      payerData.ABNNumber = taxablePaymentSettings.AbnOrWpn;
      // A branch of 0 is stored as null; the payer record's BranchNumber attribute carries a
      // default value of 1.
      payerData.BranchNumber = taxablePaymentSettings.AbnBranch == 0 ? null : (int?)taxablePaymentSettings.AbnBranch;
      payerData.FinancialYear = taxablePaymentSettings.FinancialYear;
      payerData.PayerName = taxablePaymentSettings.CompanyName;
      payerData.TradingName = taxablePaymentSettings.TradingName;

      // Street Address
      payerData.StreeAddress1 = taxablePaymentSettings.StreetAddress1;
      payerData.StreeAddress2 = taxablePaymentSettings.StreetAddress2;
      payerData.StreetSuburb = taxablePaymentSettings.City;
      payerData.StreetState = taxablePaymentSettings.State;
      payerData.StreetCountry = taxablePaymentSettings.Country;

      int val;
      // A postcode that does not parse as a whole number, e.g. one with spaces or letters, leaves
      // StreetPostCode unchanged rather than failing the file.
      if (int.TryParse(taxablePaymentSettings.Postcode, out val))
      {
        payerData.StreetPostCode = val;
      }

      payerData.ContactName = taxablePaymentSettings.Name;
      payerData.PhoneNumber = taxablePaymentSettings.Phone;
      payerData.FaxNumber = taxablePaymentSettings.Fax;
      payerData.EmailAddress = taxablePaymentSettings.Email;
    }

    private void FillSupplierInfo(ITaxablePaymentSettings taxablePaymentSettings, ContractorPaymentsDataRecord contractorPaymentsData)
    {
      var supplierData = contractorPaymentsData.SupplierData;

      supplierData.ABNNumber = taxablePaymentSettings.AbnOrWpn;
      // The report end date is midnight on 30 June of the settings' financial year, so
      // FinancialYear 2020 gives 30 June 2020.
      supplierData.ReportEndDate = new DateTime(taxablePaymentSettings.FinancialYear, 6, 30, 0, 0, 0);

      supplierData.SupplierName = taxablePaymentSettings.CompanyName;
      supplierData.ContactName = taxablePaymentSettings.Name;
      supplierData.ContactPhoneNumber = taxablePaymentSettings.Phone;
      supplierData.ContactFaxNumber = taxablePaymentSettings.Fax;
      supplierData.StreetAddress1 = taxablePaymentSettings.StreetAddress1;
      supplierData.StreetAddress2 = taxablePaymentSettings.StreetAddress2;
      supplierData.StreetSuburb = taxablePaymentSettings.City;
      supplierData.StreetState = taxablePaymentSettings.State;

      int val;
      if (int.TryParse(taxablePaymentSettings.Postcode, out val))
      {
        supplierData.StreetPostCode = val;
      }

      supplierData.StreetCountry = taxablePaymentSettings.Country;
      supplierData.EmailAddress = taxablePaymentSettings.Email;
    }

    public IList<IContractorPaymentsTransaction> RunReport(DateTime fromDate, DateTime toDate)
    {
      // Runs over the caller's date range with the final flag false, whereas FillTransactions
      // passes true for the same argument.
      return _reportCreator().RunReport(() => CreateEFFlatDataContext(), fromDate, toDate, false);
    }

    // For readibility.
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1130:UseLambdaSyntax", Justification = "Allowed even though there is 1 param")]
    private void FillTransactions(ITaxablePaymentSettings taxablePaymentSettings, ContractorPaymentsDataRecord contractorPaymentsData)
    {
      // Each call creates a new report and repository from the factories, so no state carries over
      // between file generations.
      var report = _reportCreator();
      IContractorPaymentsRepository repository = _repositoryCreator();
      var fromDate = DateUtility.GetStartOfFinancialYear(taxablePaymentSettings.FinancialYear);
      var toDate = DateUtility.GetEndOfFinancialYearDay(taxablePaymentSettings.FinancialYear);

      // Per report row the gross amount is PurchaseValueTotal plus PurchaseNoAbnTotal, withheld
      // tax is PurchaseNoAbnTotal and GST is PurchaseTaxTotal; rows whose gross is not above zero
      // are dropped and negative tax figures are clamped to zero. For example, value 1000, no-ABN
      // 200 and tax -50 give gross 1200, withheld 200 and GST 0.
      var transactionList =
          report.RunReport(() => CreateEFFlatDataContext(), fromDate, toDate, true)
          .Select(g => new { g, purchaseValueTotal = g.PurchaseValueTotal + g.PurchaseNoAbnTotal })
          .Select(a => new { a, purchaseTaxTotal = a.g.PurchaseTaxTotal })
          .Select(a => new { a, purchaseTaxWithheldTotal = a.a.g.PurchaseNoAbnTotal })
          .Where(a => a.a.a.purchaseValueTotal > 0)
          .Select(a => new
            {
                a.a.a.g.CardId,
                PurchaseValueTotal = a.a.a.purchaseValueTotal,
                PurchaseTaxTotal = System.Math.Max(a.a.purchaseTaxTotal, 0),
                PurchaseTaxWithheldTotal = System.Math.Max(a.purchaseTaxWithheldTotal, 0)
            }).ToList();

      // Duplicate card ids are collapsed so the repository is asked for each payee only once.
      var payeeCardIds = transactionList.Select(x => x.CardId).Distinct().ToArray();

      foreach (PayeeDataRecord payeeDataRecord in repository.GetPayeeDataRecords(payeeCardIds))
      {
        // Single throws if a card id matches no row or more than one row in transactionList, so
        // the report must return at most one row per card.
        var transaction = transactionList
          .Single(a => a.CardId == payeeDataRecord.CardId);

        // The casts to long drop any fractional part of the totals before they are stored in the
        // numeric payee fields.
        payeeDataRecord.TotalGST = (long)transaction.PurchaseTaxTotal;
        payeeDataRecord.TotalTaxWithheld = (long)transaction.PurchaseTaxWithheldTotal;
        payeeDataRecord.GrossAmountPaid = (long)transaction.PurchaseValueTotal;

        // The single StreetAddress text is split into the two address fields the payee record
        // writes out.
        var addressLinesBlock = AddressLinesUtility.GetAddressLinesBlock(payeeDataRecord.StreetAddress);
        payeeDataRecord.StreetAddress1 = addressLinesBlock.Line1;
        payeeDataRecord.StreetAddress2 = addressLinesBlock.Line2;

        // MiddleName must be taken before FirstName is overwritten, because both are derived from
        // the original FirstName value.
        payeeDataRecord.MiddleName = PayrollUtility.SecondGivenName(payeeDataRecord.FirstName);
        payeeDataRecord.FirstName = PayrollUtility.FirstGivenName(payeeDataRecord.FirstName);

        contractorPaymentsData.PayeeData.Add(payeeDataRecord);
      }
    }

    private static Version GetVesionNumber()
    {
      System.Reflection.AssemblyName assemblyName = typeof(IContractorPaymentsService).Assembly.GetName();
      return assemblyName.Version;
    }

    private IEFFlatPresentationContext CreateEFFlatDataContext()
    {
      return DataContextFactory.GetEFFlatContext(CompanyFile);
    }
  }
}
