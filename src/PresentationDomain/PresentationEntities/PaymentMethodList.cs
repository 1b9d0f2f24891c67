using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment method with its kind, as stored in MethodType.
    /// </summary>
    public class PaymentMethodList : IPaymentMethodList
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public short MethodType { get; set; }
    }
}
