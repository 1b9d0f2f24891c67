namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// A payment to a supplier with the purchase it paid.
    /// </summary>
    public interface IRptSupplierPaymentHistory
    {
    }
}
