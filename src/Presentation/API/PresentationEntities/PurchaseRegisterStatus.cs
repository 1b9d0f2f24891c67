namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The payment status of a purchase in the purchases register.
    /// </summary>
    public enum PurchaseRegisterStatus
    {
        Open,
        Closed
    }
}
