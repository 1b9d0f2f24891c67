namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a business event, by the number stored in the event's Type column.
    /// </summary>
    public enum BusinessEventOfType
    {
        TransactionJournal = 2,
        Payments = 4,
        Purchases = 7,
        RemittanceAdvice = 14,
    }
}
