/*
 * Describes the single payer identity line of the contractor payments file, with fields ordered
 * 101 to 118 by their attributes. ContractorPaymentsService fills the settable properties from the
 * taxable payment settings, while the record length, identifier and filler are constants.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  internal class PayerDataRecord
  {
    internal const int NumberOfLines = 1;

    [ContractorPaymentsReporting(101, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLength
    {
      // The widths sum to 704: 3 + 8 + 11 + 3 + 4 + 200 + 200 + 38 + 38 + 27 + 3 + 4 + 20 + 38 +
      // 15 + 15 + 76 + 1.
      get { return 704; }
    }

    [ContractorPaymentsReporting(102, 8, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifier
    {
      get { return "IDENTITY"; }
    }

    [ContractorPaymentsReporting(103, 11, ContractorPaymentsReportingFieldFormat.AlphaNumericABNNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ABNNumber { get; set; }

    /// <summary>
    /// Nullable so that a settings branch of 0 can be stored as null; the attribute's fifth
    /// argument gives this field a default value of 1.
    /// </summary>
    [ContractorPaymentsReporting(104, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory, 1)]
    public int? BranchNumber { get; set; }

    [ContractorPaymentsReporting(105, 4, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int FinancialYear { get; set; }

    [ContractorPaymentsReporting(106, 200, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string PayerName { get; set; }

    [ContractorPaymentsReporting(107, 200, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string TradingName { get; set; }

    [ContractorPaymentsReporting(108, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreeAddress1 { get; set; }

    [ContractorPaymentsReporting(109, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreeAddress2 { get; set; }

    [ContractorPaymentsReporting(110, 27, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetSuburb { get; set; }

    [ContractorPaymentsReporting(111, 3, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetState { get; set; }

    [ContractorPaymentsReporting(112, 4, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int StreetPostCode { get; set; }

    [ContractorPaymentsReporting(113, 20, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreetCountry { get; set; }

    [ContractorPaymentsReporting(114, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ContactName { get; set; }

    [ContractorPaymentsReporting(115, 15, ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string PhoneNumber { get; set; }

    [ContractorPaymentsReporting(116, 15, ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber, ContractorPaymentsReportingFieldType.Optional)]
    public string FaxNumber { get; set; }

    /// <summary>
    /// The only field using the regex constructor, so its format is RegexFilter with a pattern
    /// matching runs of carriage return, line feed and tab characters.
    /// </summary>
    [ContractorPaymentsReporting(117, 76, @"[\r\n\t]+", ContractorPaymentsReportingFieldType.Optional)]
    public string EmailAddress { get; set; }

    [ContractorPaymentsReporting(118, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine
    {
      // Empty text for the final one-character field.
      get { return string.Empty; }
    }
  }
}
