namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base
{
    /// <summary>
    /// A tax code total of a printed invoice.
    /// </summary>
    public interface IFrmInvoiceTaxLine
    {
    }
}
