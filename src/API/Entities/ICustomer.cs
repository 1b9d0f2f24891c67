namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A customer card with its selling details.
    /// </summary>
    public interface ICustomer : ICard
    {
        ICustomerSellingDetails SellingDetails { get; }
    }
}
