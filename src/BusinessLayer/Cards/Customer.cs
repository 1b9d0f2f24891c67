using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// A customer card with its selling details; null details for a customer that has none.
    /// </summary>
    public class Customer : Card, ICustomer
    {
        public Customer(CardType type, string identifier, bool isIndividual, string name, string name2, string companyName, ICustomerSellingDetails sellingDetails)
            : base(type, identifier, isIndividual, name, name2, companyName)
        {
            SellingDetails = sellingDetails;
        }

        public ICustomerSellingDetails SellingDetails { get; }
    }
}
