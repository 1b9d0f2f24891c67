namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base
{
    /// <summary>
    /// Which sale a printed invoice form is built from.
    /// </summary>
    public enum InvoiceFormType
    {
        Invoice,
        SaleOrder,
        SaleQuote
    }
}
