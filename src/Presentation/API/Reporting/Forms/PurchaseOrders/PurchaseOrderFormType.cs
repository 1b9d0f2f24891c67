namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// Which document a printed purchase form is built from.
    /// </summary>
    public enum PurchaseOrderFormType
    {
        /// <summary>A bill (purchase event).</summary>
        PurchaseItemInvoice,
        PurchaseItemOrder,
        PurchaseItemQuote
    }
}
