/*
 * Describes a fixed-width supplier record that spans three lines. Each property carries a
 * ContractorPaymentsReporting attribute with a field number, a width, a format (or, for the email,
 * a pattern) and whether the field is mandatory. Read-only properties return fixed codes and
 * identifiers. Settable properties hold per-supplier data the caller assigns before the record is
 * used. In each line the widths add up to 704, the value that line's record length property
 * returns, and the hundreds digit of every field number matches its line.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments;

internal class SupplierDataRecord
{
    /// <summary>
    /// Gives the number of lines this record spans. It matches the three regions below, whose field
    /// numbers start with 1, 2 and 3.
    /// </summary>
    internal const int NumberOfLines = 3;

    #region Line 1

    /// <summary>
    /// The three-character numeric width holds 704, which is the total of this line's widths:
    /// 3+14+11+1+8+1+1+1+10+654.
    /// </summary>
    [ContractorPaymentsReporting(101, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLengthLine1 => 704;

    [ContractorPaymentsReporting(102, 14, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifierLine1 => "IDENTREGISTER1";

    [ContractorPaymentsReporting(103, 11, ContractorPaymentsReportingFieldFormat.AlphaNumericABNNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ABNNumber { get; set; }

    [ContractorPaymentsReporting(104, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RunType => "P";

    [ContractorPaymentsReporting(105, 8, ContractorPaymentsReportingFieldFormat.Date, ContractorPaymentsReportingFieldType.Mandatory)]
    public DateTime ReportEndDate { get; set; }

    [ContractorPaymentsReporting(106, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string DataType => "P";

    [ContractorPaymentsReporting(107, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string TypeOfReport => "C";

    [ContractorPaymentsReporting(108, 1, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string FormatOfReturnMedia => "M";

    [ContractorPaymentsReporting(109, 10, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ReportSpecificationVersionNumber => "FPAIVV01.0";

    [ContractorPaymentsReporting(110, 654, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine1 => string.Empty;

    #endregion Line 1

    #region Line 2

    [ContractorPaymentsReporting(201, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLengthLine2 => 704;

    [ContractorPaymentsReporting(202, 14, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifierLine2 => "IDENTREGISTER2";

    /// <summary>
    /// This property has no default, so it stays null unless the caller assigns it, even though the
    /// attribute marks it mandatory.
    /// </summary>
    [ContractorPaymentsReporting(203, 200, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string SupplierName { get; set; }

    [ContractorPaymentsReporting(204, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ContactName { get; set; }

    [ContractorPaymentsReporting(205, 15, ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber, ContractorPaymentsReportingFieldType.Mandatory)]
    public string ContactPhoneNumber { get; set; }

    [ContractorPaymentsReporting(206, 15, ContractorPaymentsReportingFieldFormat.AlphaNumericPhoneNumber, ContractorPaymentsReportingFieldType.Optional)]
    public string ContactFaxNumber { get; set; }

    [ContractorPaymentsReporting(207, 16, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string ContactFileReference { get; set; }

    [ContractorPaymentsReporting(208, 403, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine2 => string.Empty;

    #endregion Line 2

    #region Line 3

    [ContractorPaymentsReporting(301, 3, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int RecordLengthLine3 => 704;

    [ContractorPaymentsReporting(302, 14, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string RecordIdentifierLine3 => "IDENTREGISTER3";

    [ContractorPaymentsReporting(303, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetAddress1 { get; set; }

    [ContractorPaymentsReporting(304, 38, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreetAddress2 { get; set; }

    [ContractorPaymentsReporting(305, 27, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetSuburb { get; set; }

    [ContractorPaymentsReporting(306, 3, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Mandatory)]
    public string StreetState { get; set; }

    /// <summary>
    /// Because the postcode is an int, it holds no leading zeros itself, so a value such as 800 has
    /// three digits for this four-character field.
    /// </summary>
    [ContractorPaymentsReporting(307, 4, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Mandatory)]
    public int StreetPostCode { get; set; }

    [ContractorPaymentsReporting(308, 20, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string StreetCountry { get; set; }

    [ContractorPaymentsReporting(309, 76, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string PostalAddress { get; set; }

    [ContractorPaymentsReporting(311, 27, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string PostalSuburb { get; set; }

    [ContractorPaymentsReporting(312, 3, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string PostalState { get; set; }

    /// <summary>
    /// As an int, an unassigned optional postal postcode reads as 0 rather than null, unlike the
    /// optional string fields around it.
    /// </summary>
    [ContractorPaymentsReporting(313, 4, ContractorPaymentsReportingFieldFormat.Numeric, ContractorPaymentsReportingFieldType.Optional)]
    public int PostalPostCode { get; set; }

    [ContractorPaymentsReporting(314, 20, ContractorPaymentsReportingFieldFormat.AlphaNumeric, ContractorPaymentsReportingFieldType.Optional)]
    public string PostalCountry { get; set; }

    /// <summary>
    /// Unlike every other field, this one passes a pattern in place of a format value. The pattern
    /// matches one or more carriage returns, line feeds or tabs in a row.
    /// </summary>
    [ContractorPaymentsReporting(315, 76, @"[\r\n\t]+", ContractorPaymentsReportingFieldType.Optional)]
    public string EmailAddress { get; set; }

    [ContractorPaymentsReporting(316, 351, ContractorPaymentsReportingFieldFormat.Alpha, ContractorPaymentsReportingFieldType.Optional)]
    public string FillerLine3 => string.Empty;

    #endregion Line 3
}
