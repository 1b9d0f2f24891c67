/*
 * Describes a one-line file total record made of a fixed length, an identifier, a record count set
 * by the caller, and filler. Its widths 3+10+8+683 add up to the 704 that RecordLength returns.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments;

internal class TotalDataRecord
{
    internal const int NumberOfLines = 1;

    [ContractorPaymentsReporting(101, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLength => 704;

    [ContractorPaymentsReporting(102, 10, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifier => "FILE-TOTAL";

    /// <summary>
    /// Eight numeric characters allow counts up to 99,999,999.
    /// </summary>
    [ContractorPaymentsReporting(103, 8, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public long NumberOfRecords { get; set; }

    [ContractorPaymentsReporting(104, 683, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine => string.Empty;
}
