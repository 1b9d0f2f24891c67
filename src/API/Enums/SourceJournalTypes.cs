namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The journals that a report shows as a transaction's source, by journal number.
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
