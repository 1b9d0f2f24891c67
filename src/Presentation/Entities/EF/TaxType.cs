namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// The kind of a tax transaction component, as stored in TaxTransactionComponent.Type: plain
    /// tax, claimable, withheld (which reduces the amount), expensed, posted with its event, or
    /// not posted.
    /// </summary>
    public enum TaxType
    {
        T = 1,
        C = 2,
        W = 3,
        E = 4,
        P = 5,
        N = 6
    }
}
