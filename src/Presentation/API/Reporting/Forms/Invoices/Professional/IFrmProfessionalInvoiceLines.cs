using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional
{
    /// <summary>
    /// A line of a printed professional invoice.
    /// </summary>
    public interface IFrmProfessionalInvoiceLines : IFrmInvoiceLineBase
    {
    }
}
