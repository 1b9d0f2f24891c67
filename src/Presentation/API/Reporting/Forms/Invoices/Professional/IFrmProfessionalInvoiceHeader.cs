using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional
{
    /// <summary>
    /// A printed professional invoice.
    /// </summary>
    public interface IFrmProfessionalInvoiceHeader : IFrmInvoiceHeader
    {
    }
}
