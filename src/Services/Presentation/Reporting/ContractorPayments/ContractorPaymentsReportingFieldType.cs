/*
 * Marks a contractor payments report field as mandatory or optional; Mandatory is zero.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    internal enum ContractorPaymentsReportingFieldType
    {
        Mandatory,
        Optional
    }
}
