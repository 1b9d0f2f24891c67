using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// The selling details of a customer card.
    /// </summary>
    public class CustomerSellingDetails : ICustomerSellingDetails
    {
        public CustomerSellingDetails(bool isOnHold)
        {
            IsOnHold = isOnHold;
        }

        public bool IsOnHold { get; }
    }
}
