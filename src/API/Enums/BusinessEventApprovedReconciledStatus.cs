namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Whether a business event's journal lines are matched to a bank feed transaction
    /// (approved), reconciled, or both.
    /// </summary>
    public enum BusinessEventApprovedReconciledStatus
    {
        None = 0,

        Approved = 1,

        Reconciled = 2,

        ApprovedAndReconciled = 3
    }
}
