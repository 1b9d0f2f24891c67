/*
 * Carries only a payment method's id and description, without the kind that PaymentMethodList adds
 * in MethodType.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment method.
    /// </summary>
    public class PaymentMethodSummary : IPaymentMethodSummary
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
