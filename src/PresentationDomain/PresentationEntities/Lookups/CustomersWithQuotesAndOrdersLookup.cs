using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A customer card with the number of its open quotes and orders; Id is the card.
    /// </summary>
    public class CustomersWithQuotesAndOrdersLookup : ICustomersWithQuotesAndOrdersLookup
    {
        public int Id { get; set; }

        public int QuoteCount { get; set; }

        public int OrderCount { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
