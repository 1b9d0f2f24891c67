namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The selling details of a customer card.
    /// </summary>
    public interface ICustomerSellingDetails
    {
        bool IsOnHold { get; }
    }
}
