namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// The journal a transaction was entered in, as stored in JournalTransaction.JournalType.
    /// </summary>
    public enum SourceJournalType
    {
        None = 0,

        GeneralJournal = 1,

        /// <summary>Cash receipts.</summary>
        ReceiveMoney = 2,

        /// <summary>Cash disbursements; the only journal whose transactions show a payee.</summary>
        SpendMoney = 3,

        /// <summary>Sales.</summary>
        Invoice = 4,

        Purchase = 5,

        Inventory = 6
    }
}
