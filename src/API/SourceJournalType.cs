namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// The journal that a transaction was entered in (the transaction's SourceJournal column).
    /// </summary>
    public enum SourceJournalType
    {
        None = 0,
        TransactionJournal = 1,
        RemittanceAdvice = 2,
        Payments = 3,
    }
}
