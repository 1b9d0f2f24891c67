/*
 * Describes one payee line of the contractor payments file: each attributed property is a
 * fixed-width field, and FieldOrder 101 to 122 gives their sequence. CardId and StreetAddress
 * carry no attribute; ContractorPaymentsService uses CardId to match payees to report totals and
 * splits StreetAddress into StreetAddress1 and StreetAddress2. Constant properties supply the
 * record length, identifier, amendment indicator and filler.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  public class PayeeDataRecord
  {
    /// <summary>
    /// Each payee record occupies one line.
    /// </summary>
    internal const int NumberOfLines = 1;

    [ContractorPaymentsReporting(101, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLength
    {
      // The field widths add up to this value: 3 + 6 + 11 + 30 + 15 + 15 + 200 + 200 + 38 + 38 +
      // 27 + 3 + 4 + 20 + 15 + 6 + 9 + 11 + 11 + 11 + 1 + 30 = 704, so changing any width also
      // requires changing this constant.
      get { return 704; }
    }

    [ContractorPaymentsReporting(102, 6, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifier
    {
      get { return "DPAIVS"; }
    }

    /// <summary>
    /// Not written to the file; ContractorPaymentsService matches it against the report rows to
    /// fill the amount fields.
    /// </summary>
    public int CardId { get; set; }

    [ContractorPaymentsReporting(103, 11, ContractorPaymentsReportingFieldFormat.AlphaNumericABNNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ABNNumber { get; set; }

    [ContractorPaymentsReporting(104, 30, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string LastName { get; set; }

    /// <summary>
    /// ContractorPaymentsService replaces this with the first given name after copying the second
    /// given name into MiddleName.
    /// </summary>
    [ContractorPaymentsReporting(105, 15, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string FirstName { get; set; }

    [ContractorPaymentsReporting(106, 15, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string MiddleName { get; set; }

    [ContractorPaymentsReporting(107, 200, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string BusinessName { get; set; }

    [ContractorPaymentsReporting(108, 200, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string TradingName { get; set; }

    /// <summary>
    /// Not written to the file; its text is split into the two attributed address lines below.
    /// </summary>
    public string StreetAddress { get; set; }

    [ContractorPaymentsReporting(109, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetAddress1 { get; set; }

    [ContractorPaymentsReporting(110, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreetAddress2 { get; set; }

    [ContractorPaymentsReporting(111, 27, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetSuburb { get; set; }

    [ContractorPaymentsReporting(112, 3, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetState { get; set; }

    [ContractorPaymentsReporting(113, 4, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int StreetPostCode { get; set; }

    [ContractorPaymentsReporting(114, 20, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreetCountry { get; set; }

    [ContractorPaymentsReporting(115, 15, ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string PhoneNumber { get; set; }

    [ContractorPaymentsReporting(116, 6, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Optional)]
    public int BankBSBNumber { get; set; }

    [ContractorPaymentsReporting(117, 9, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Optional)]
    public long BankAccountNumber { get; set; }

    /// <summary>
    /// This and the two totals below hold whole amounts cast to long from the report totals, each
    /// in an 11-wide numeric field.
    /// </summary>
    [ContractorPaymentsReporting(118, 11, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public long GrossAmountPaid { get; set; }

    [ContractorPaymentsReporting(119, 11, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public long TotalTaxWithheld { get; set; }

    [ContractorPaymentsReporting(120, 11, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public long TotalGST { get; set; }

    [ContractorPaymentsReporting(121, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string AmendmentIndicator
    {
      // Every payee record carries the same single-character indicator.
      get { return "O"; }
    }

    [ContractorPaymentsReporting(122, 30, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine
    {
      // Empty text for the closing 30-character field, which brings the widths to the 704 total.
      get { return string.Empty; }
    }
  }
}
