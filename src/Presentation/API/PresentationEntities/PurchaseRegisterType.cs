namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The kind of a purchase in the purchases register.
    /// </summary>
    public enum PurchaseRegisterType
    {
        PurchaseInvoice,
        PurchaseOrder,
        PurchaseQuote,
        PurchaseReturn
    }
}
