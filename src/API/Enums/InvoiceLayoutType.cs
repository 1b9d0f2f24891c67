namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The layout of an invoice, as stored in InvoiceLayoutType.
    /// </summary>
    public enum InvoiceLayoutType
    {
    }
}
