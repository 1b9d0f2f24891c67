namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of the pay bill event and its lines.
    /// </summary>
    public enum BusinessEventTypes
    {
        PPayBillEvent = 14,
        PPayBillToPurchaseEventLine = 58,
        PPayBillToPurchaseOrderLine = 59,
        PPayBillEventLineBase = 79,
    }
}
