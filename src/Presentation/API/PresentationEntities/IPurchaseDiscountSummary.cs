namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A discount taken on a purchase bill or a purchase order.
    /// </summary>
    public interface IPurchaseDiscountSummary
    {
        PurchaseRegisterType PurchaseType { get; }
    }
}
