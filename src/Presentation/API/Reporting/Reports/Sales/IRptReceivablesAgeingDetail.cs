using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// An open sale of a customer in the receivables ageing detail.
    /// </summary>
    public interface IRptReceivablesAgeingDetail
    {
        int CardId { get; }

        /// <summary>The sum of the four periods of the sale.</summary>
        IAmount TotalAmountDue { get; }

        IRptAgeingDetailInvoiceLines AgeingDetailInvoiceLines { get; }
    }
}
