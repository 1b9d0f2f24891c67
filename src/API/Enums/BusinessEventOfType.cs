namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of sale a to-do list of orders covers.
    /// </summary>
    public enum BusinessEventOfType
    {
        SaleOrder,
        SaleQuote,
        /// <summary>A sale (the invoice of a customer).</summary>
        Invoice = 6,
        /// <summary>A purchase (the bill of a supplier).</summary>
        Bill = 7,
        TransactionJournal = 2,
        Payments = 4,
        Purchases = Bill,
        RemittanceAdvice = 14,
    }
}
