namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// The kind of a line on a printed purchase.
    /// </summary>
    public enum PurchaseLineType
    {
        Normal,
        Header,
        SubTotal
    }
}
