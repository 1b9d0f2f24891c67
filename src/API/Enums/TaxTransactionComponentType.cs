namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a component of a tax transaction (its Type column).
    /// </summary>
    public enum TaxTransactionComponentType
    {
        TaxCredit = 1,
        /// <summary>Tax collected on a sale.</summary>
        Collected = 11,
        /// <summary>Tax paid on a purchase.</summary>
        Paid = 12,
        /// <summary>Tax owed and not yet paid.</summary>
        Payable = 13,
        /// <summary>Tax to be received back.</summary>
        Receivable = 14
    }
}
