using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The credit terms of a customer; Id is the card.
    /// </summary>
    public class CustomerTermsLookup : ICustomerTermsLookup
    {
        public int Id { get; set; }

        public TermVO Term { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
