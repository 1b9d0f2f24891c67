using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item
{
    /// <summary>
    /// A line of a printed service invoice.
    /// </summary>
    public interface IFrmServiceInvoiceLines : IFrmInvoiceLineBase
    {
    }
}
