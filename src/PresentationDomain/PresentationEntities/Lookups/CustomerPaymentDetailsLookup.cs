using VALNEVIK.Huxley.BusinessLayer.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// How a customer usually pays; Id is the card.
    /// </summary>
    public class CustomerPaymentDetailsLookup : ICustomerPaymentDetailsLookup
    {
        public int Id { get; set; }

        public PaymentDetailsVO PaymentDetails { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
