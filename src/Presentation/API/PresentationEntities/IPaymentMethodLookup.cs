using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment method as a pick list shows it.
    /// </summary>
    public interface IPaymentMethodLookup : ILookupKey
    {
        string Description { get; }

        PaymentType Type { get; }

        byte[] ChangeCtr { get; }
    }
}
