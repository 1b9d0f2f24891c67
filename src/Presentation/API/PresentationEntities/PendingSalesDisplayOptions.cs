namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which open sales the pending sales list shows.
    /// </summary>
    public enum PendingSalesDisplayOptions
    {
        OrdersAndQuotes,

        Orders,

        Quotes
    }
}
