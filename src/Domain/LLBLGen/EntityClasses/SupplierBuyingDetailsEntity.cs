namespace VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses
{
    /// <summary>
    /// The SupplierBuyingDetails entity: the buying details of a supplier card.
    /// </summary>
    public class SupplierBuyingDetailsEntity
    {
    }
}
