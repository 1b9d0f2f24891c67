using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item
{
    /// <summary>
    /// A printed item invoice.
    /// </summary>
    public interface IFrmItemInvoiceHeader : IFrmInvoiceHeader
    {
    }
}
