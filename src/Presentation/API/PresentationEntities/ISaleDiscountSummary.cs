namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A discount given on a sale or an order.
    /// </summary>
    public interface ISaleDiscountSummary
    {
        SaleRegisterType SaleType { get; }
    }
}
