using VALNEVIK.Huxley.BusinessLayer.ValueObjects;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How a customer usually pays; Id is the card.
    /// </summary>
    public interface ICustomerPaymentDetailsLookup : ILookupKey
    {
        PaymentDetailsVO PaymentDetails { get; }

        byte[] ChangeCtr { get; }
    }
}
