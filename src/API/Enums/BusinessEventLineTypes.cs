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
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperExpenseAdjustment = 9
    }
}
