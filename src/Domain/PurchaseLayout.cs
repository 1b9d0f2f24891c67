namespace VALNEVIK.Huxley.Domain
{
    /// <summary>
    /// The layout of a purchase, as stored in its "Layout" property. A bill and an order or quote
    /// keep the same choice under different values.
    /// </summary>
    public enum PurchaseLayout
    {
        /// <summary>The service layout of a bill.</summary>
        Services = 1,

        /// <summary>The item layout of a bill.</summary>
        Items = 2,

        /// <summary>The professional layout of a bill.</summary>
        Professional = 3,

        /// <summary>The miscellaneous layout of a bill.</summary>
        Miscellaneous = 4,

        /// <summary>The service layout of an order or quote.</summary>
        TimeBilling = 11,

        /// <summary>The item layout of an order or quote.</summary>
        Purchases = 12,

        /// <summary>The professional layout of an order or quote.</summary>
        ContractExpense = 13,

        /// <summary>The miscellaneous layout of an order or quote.</summary>
        Expense = 14
    }
}
