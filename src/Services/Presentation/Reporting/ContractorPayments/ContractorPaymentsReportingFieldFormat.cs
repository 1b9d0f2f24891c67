/*
 * Lists the value formats a contractor payments report field may take, from alphabetic to
 * regex-filtered.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    internal enum ContractorPaymentsReportingFieldFormat
    {
        Alpha,
        AlphaNumeric,
        Numeric,
        Date,
        AlphaNumericPhoneNumber,
        AlphaNumericABNNumber,
        RegexFilter
    }
}
