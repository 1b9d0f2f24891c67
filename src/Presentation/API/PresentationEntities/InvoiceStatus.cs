namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which invoices the sales register lists.
    /// </summary>
    public enum InvoiceStatus
    {
        All,
        Open,
        Closed
    }
}
