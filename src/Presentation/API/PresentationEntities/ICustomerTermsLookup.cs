using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The credit terms of a customer; Id is the card.
    /// </summary>
    public interface ICustomerTermsLookup : ILookupKey
    {
        TermVO Term { get; }

        byte[] ChangeCtr { get; }
    }
}
