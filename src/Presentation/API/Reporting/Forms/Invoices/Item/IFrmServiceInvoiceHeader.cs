using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item
{
    /// <summary>
    /// A printed service invoice.
    /// </summary>
    public interface IFrmServiceInvoiceHeader : IFrmInvoiceHeader
    {
    }
}
