namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which sales the print and email list shows: open or closed invoices, all of them, or approved quotes.
    /// </summary>
    public enum SaleStatus
    {
        All,
        Open,
        Closed,
        Approved
    }
}
