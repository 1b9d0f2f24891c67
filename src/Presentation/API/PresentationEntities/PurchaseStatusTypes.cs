namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which purchases the print and email list shows.
    /// </summary>
    public enum PurchaseStatusTypes
    {
        IETypeAll,
        Open,
        Closed,
        Unprinted,
        Unfilled
    }
}
