namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of purchase lines: the purchase event lines in
    /// BusinessEventLine and the purchase order adjustment line in PurchaseOrderLine.
    /// </summary>
    public enum BusinessEventLineType
    {
        PurchaseOrderAdjustmentLine = 9,
        PurchaseOrderLine = 10,
        PurchaseOrderLine_Transaction = 11,
        PurchaseOrderLine_GST = 13,
        PurchaseOrderLine_ProfessionalComment = 14,
        PurchaseOrderLine_SubTotal = 15,
        PurchaseOrderLine_Freight = 16,
        PurchaseOrderLine_Rounding = 31,
        PurchaseOrderLine_PrepaidLine = 32,
        PurchaseOrderLine_Miscellaneous = 40,
        PurchaseOrderLine_Professional = 42,
        PurchaseOrderLine_FXVariance = 67,
        PurchaseOrderLine_EmployeePayroll = 84,
    }
}
