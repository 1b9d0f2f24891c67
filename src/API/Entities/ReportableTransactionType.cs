namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a transaction in a reportable payments review.
    /// </summary>
    public enum ReportableTransactionType
    {
        Purchase = 0,
        CashPayment = 1,
        PurchaseOrder = 2
    }
}
