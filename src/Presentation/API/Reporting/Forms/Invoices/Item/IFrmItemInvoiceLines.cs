using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item
{
    /// <summary>
    /// A line of a printed item invoice.
    /// </summary>
    public interface IFrmItemInvoiceLines : IFrmInvoiceLineBase
    {
        decimal? Qty_Units { get; }

        /// <summary>The quantity invoiced so far.</summary>
        decimal? Inv_Qty_Units { get; }
    }
}
