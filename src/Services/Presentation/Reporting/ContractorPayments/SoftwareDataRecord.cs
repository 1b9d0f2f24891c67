/*
 * Describes the single software line of the contractor payments file. Only SoftwareName is
 * settable, filled by ContractorPaymentsService with the product name and version; the other
 * fields are constants.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  internal class SoftwareDataRecord
  {
    internal const int NumberOfLines = 1;

    [ContractorPaymentsReporting(101, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLength
    {
      // The widths sum to 704: 3 + 8 + 11 + 69 + 613.
      get { return 704; }
    }

    [ContractorPaymentsReporting(102, 8, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifier
    {
      get { return "SOFTWARE"; }
    }

    [ContractorPaymentsReporting(103, 11, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ProductType
    {
      // Ten characters in an eleven-character field.
      get { return "COMMERCIAL"; }
    }

    [ContractorPaymentsReporting(104, 69, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string SoftwareName { get; set; }

    [ContractorPaymentsReporting(105, 613, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine
    {
      // Empty text for the 613-character filler that completes the line.
      get { return string.Empty; }
    }
  }
}
