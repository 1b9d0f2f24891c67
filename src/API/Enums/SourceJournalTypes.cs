namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The journal that a transaction was recorded in.
    /// </summary>
    public enum SourceJournalTypes
    {
        All = 0,
        GeneralJournal = 1,
        Receipts = 2,
        Disbursements = 3,
        Sales = 4,
        Purchases = 5,
        Inventory = 6,
    }
}
