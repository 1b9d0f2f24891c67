namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base
{
    /// <summary>
    /// The kind of a line on a printed invoice.
    /// </summary>
    public enum InvLineType
    {
        Item,
        Freight,
        SubTotal
    }
}
