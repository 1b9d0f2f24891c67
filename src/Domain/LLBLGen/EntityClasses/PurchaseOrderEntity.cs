using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses
{
    /// <summary>
    /// The PurchaseOrder entity: queries start from it and join over its relations.
    /// </summary>
    public class PurchaseOrderEntity
    {
        public static PurchaseOrderRelations Relations => new PurchaseOrderRelations();
    }
}
