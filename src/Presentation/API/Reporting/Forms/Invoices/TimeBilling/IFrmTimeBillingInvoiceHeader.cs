using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling
{
    /// <summary>
    /// A printed time billing invoice.
    /// </summary>
    public interface IFrmTimeBillingInvoiceHeader : IFrmInvoiceHeader
    {
    }
}
