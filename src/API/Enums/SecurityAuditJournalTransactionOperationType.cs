namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The audited operation on a journal transaction, as stored in
    /// JournalTransaction.AuditOperationType; All asks for every operation.
    /// </summary>
    public enum SecurityAuditJournalTransactionOperationType
    {
        All = 0,

        Added = 1,

        Changed = 2,

        Deleted = 3
    }
}
