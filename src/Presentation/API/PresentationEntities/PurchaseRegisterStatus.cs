namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How far a purchase has been paid.
    /// </summary>
    public enum PurchaseRegisterStatus
    {
        NotApplicable,
        PartiallyPaid,
        FullyPaid,
        MemoAmountExceeded
    }
}
