namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The journal that a transaction comes from, by the type of its business event.
    /// </summary>
    public enum SourceJournals
    {
        General = 2,

        /// <summary>An inventory transfer that builds items.</summary>
        Manufacture = 3,

        SpendMoney = 4,

        MiscellaneousReceipt = 5,

        Sales = 6,

        Purchases = 7,

        Assemblies = 9,

        InventoryAdjustment = 10,

        SaleReceipt = 11,

        SaleRefund = 12,

        /// <summary>A settled sale return (credit).</summary>
        SaleReceivable = 13,

        PurchasePayment = 14,

        PayableRefund = 15,

        EmployeeSpendPayment = 17,

        MoneyTransfer = 20
    }
}
