using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A payment method as a pick list shows it.
    /// </summary>
    public class PaymentMethodLookup : IPaymentMethodLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public PaymentType Type { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the PaymentMethod table under their own names, set by a query that reads whole rows.
        /// </summary>
        private short MethodType
        {
            set { Type = (PaymentType)value; }
        }
    }
}
