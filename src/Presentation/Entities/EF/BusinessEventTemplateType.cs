namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of BusinessEventTemplate.
    /// </summary>
    public enum BusinessEventTemplateType
    {
        PurchaseOrder = 7,
    }
}
