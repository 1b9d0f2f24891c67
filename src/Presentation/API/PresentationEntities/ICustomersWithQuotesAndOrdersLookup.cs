namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customer card with the number of its open quotes and orders; Id is the card.
    /// </summary>
    public interface ICustomersWithQuotesAndOrdersLookup : ILookupKey
    {
        int QuoteCount { get; }

        int OrderCount { get; }

        byte[] ChangeCtr { get; }
    }
}
