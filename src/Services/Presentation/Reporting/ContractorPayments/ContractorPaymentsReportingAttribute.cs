/*
 * Declares the metadata attached to properties of the fixed-width data record classes, giving each
 * field its position (FieldOrder), width (FieldLength), format, whether it is mandatory or
 * optional, an optional default value and an optional regex pattern. Four constructors funnel into
 * the six-argument one, which checks that a regex pattern and the RegexFilter format always appear
 * together before storing the values in read-only fields.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  using System;
  using VALNEVIK.Huxley.Utilities;

  /// <summary>
  /// One attribute per property at most, and it is also found on overriding properties in derived
  /// classes.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
  internal class ContractorPaymentsReportingAttribute : Attribute
  {
    private readonly int _fieldOrder;

    private readonly int _fieldLength;

    private readonly ContractorPaymentsReportingFieldFormat _fieldFormat;

    private readonly ContractorPaymentsReportingFieldType _fieldType;

    private readonly object _defaultValue;

    private readonly string _regexFilter;

    public ContractorPaymentsReportingAttribute(int fieldOrder, int fieldLength, string regexFilter, ContractorPaymentsReportingFieldType fieldType)
      : this(fieldOrder, fieldLength, ContractorPaymentsReportingFieldFormat.RegexFilter, fieldType, null, regexFilter)
    {
    }

    public ContractorPaymentsReportingAttribute(int fieldOrder, int fieldLength, ContractorPaymentsReportingFieldFormat fieldFormat, ContractorPaymentsReportingFieldType fieldType)
      : this(fieldOrder, fieldLength, fieldFormat, fieldType, null, null)
    {
    }

    public ContractorPaymentsReportingAttribute(int fieldOrder, int fieldLength, ContractorPaymentsReportingFieldFormat fieldFormat, ContractorPaymentsReportingFieldType fieldType, object defaultValue)
      : this(fieldOrder, fieldLength, fieldFormat, fieldType, defaultValue, null)
    {
    }

    public ContractorPaymentsReportingAttribute(int fieldOrder, int fieldLength, ContractorPaymentsReportingFieldFormat fieldFormat, ContractorPaymentsReportingFieldType fieldType, object defaultValue, string regexFilter)
    {
      // A RegexFilter field needs a pattern; the regex-only constructor always sets this format,
      // so passing it a blank or whitespace pattern ends here with ArgumentNullException.
      if (fieldFormat == ContractorPaymentsReportingFieldFormat.RegexFilter && string.IsNullOrWhiteSpace(regexFilter))
      {
        throw new ArgumentNullException("regexFilter");
      }

      // The reverse check: a non-blank pattern with any other format, e.g. Numeric plus a pattern,
      // throws ArgumentException naming fieldFormat.
      if (!string.IsNullOrWhiteSpace(regexFilter) && fieldFormat != ContractorPaymentsReportingFieldFormat.RegexFilter)
      {
        throw new ArgumentException("FieldFormat must be of type RegexFilter, if regex is specified", "fieldFormat");
      }

      this._fieldOrder = fieldOrder;
      this._fieldLength = fieldLength;
      this._fieldFormat = fieldFormat;
      this._fieldType = fieldType;
      this._defaultValue = defaultValue;
      this._regexFilter = regexFilter;
    }

    public int FieldOrder
    {
      get { return this._fieldOrder; }
    }

    public int FieldLength
    {
      get { return this._fieldLength; }
    }

    public ContractorPaymentsReportingFieldFormat FieldFormat
    {
      get { return this._fieldFormat; }
    }

    public ContractorPaymentsReportingFieldType FieldType
    {
      get { return this._fieldType; }
    }

    public object DefaultValue
    {
      get { return this._defaultValue; }
    }

    public string RegexFilter
    {
      get { return this._regexFilter; }
    }
  }
}
