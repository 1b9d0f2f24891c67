namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The status of a sale order, as stored in SaleOrder.Status.
    /// </summary>
    public enum SaleOrderStatus : short
    {
        Open = 0,
        SaleOrderStatusClosed = 2
    }
}
