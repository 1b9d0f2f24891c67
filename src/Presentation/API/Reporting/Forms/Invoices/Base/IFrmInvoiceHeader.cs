namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base
{
    /// <summary>
    /// The header of a printed invoice, order or quote.
    /// </summary>
    public interface IFrmInvoiceHeader
    {
    }
}
