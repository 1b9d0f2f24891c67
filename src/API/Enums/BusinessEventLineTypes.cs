namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of line that an inventory movement comes from, as stored in InventoryTransaction.Type.
    /// </summary>
    public enum BusinessEventLineTypes
    {
        InventorySale = 1,
        InventoryPurchase = 2,
        OtherPurchase = 3,
        InventoryAdjustment = 4,
        InventoryBuildUp = 5,

        /// <summary>The superannuation lines of an employee payment, by their Type code.</summary>
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperRemuneration = 7,
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperAfterTax = 8,
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperExpenseAdjustment = 9,

        SpentMoney = 101,
        SpentMoneyTransferNonGst = 102,
        SpentMoneyTransferGST = 103,
        SpentMoneyTransferVAT = 104,
        SpentMoneyTransferBAS = 105,
        SpentMoneyTransferMisc = 106,
        ReceivedMoney = 111,
        ReceivedMoneyTransferExempt = 112,
        ReceivedMoneyTransferNonGst = 113,
        ReceivedMoneyTransferGst = 114,
        ReceivedMoneyTransferBAS = 115,
        ReceivedMoneyTransferCashback = 116,
        ReceivedMoneyTransferMisc = 117,
        ReceivedMoneyTransferForeign = 118,
        ReceivedMoneyTransferNonrec = 119,
        RecieptSurchargeForSales = 120,
        RecieptSurchargeForServices = 121,
        RecieptRefundFromSupplier = 122,
        QuickCash = 123
    }
}
