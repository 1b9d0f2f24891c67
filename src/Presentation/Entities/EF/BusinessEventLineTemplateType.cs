namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of purchase line templates in BusinessEventLineTemplate.
    /// </summary>
    public enum BusinessEventLineTemplateType
    {
        PurchaseOrderLine = 10,
        PurchaseOrderLine_Transaction = 11,
        PurchaseOrderLine_GST = 13,
        PurchaseOrderLine_ProfessionalComment = 14,
        PurchaseOrderLine_SubTotal = 15,
        PurchaseOrderLine_Freight = 16,
        PurchaseOrderLine_Miscellaneous = 27,
        PurchaseOrderLine_Professional = 29,
        PurchaseOrderLine_Rounding = 31,
    }
}
