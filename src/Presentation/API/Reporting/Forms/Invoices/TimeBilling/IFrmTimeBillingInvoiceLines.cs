using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling
{
    /// <summary>
    /// A line of a printed time billing invoice.
    /// </summary>
    public interface IFrmTimeBillingInvoiceLines : IFrmInvoiceLineBase
    {
        decimal? Qty_Units { get; }
    }
}
