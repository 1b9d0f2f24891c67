using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// An open sale spread over the ageing periods.
    /// </summary>
    public interface IRptAgeingDetailInvoiceLines
    {
        /// <summary>The sale record.</summary>
        int Id { get; }

        IAmount OriginalAmount { get; }

        IAmount TaxAmount { get; }

        IAmount BalanceDue { get; }

        IAmount Period1 { get; }

        IAmount Period2 { get; }

        IAmount Period3 { get; }

        IAmount Period4 { get; }
    }
}
