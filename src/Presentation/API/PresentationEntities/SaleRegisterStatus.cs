namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The payment status of a sale in the sales register.
    /// </summary>
    public enum SaleRegisterStatus
    {
        NotApplicable,
        Open,
        Closed,
        Active,
        Cancelled,
        PartiallyPaid,
        FullyPaid,
        MemoAmountExceeded
    }
}
