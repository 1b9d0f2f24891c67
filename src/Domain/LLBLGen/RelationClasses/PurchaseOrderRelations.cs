using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses
{
    /// <summary>
    /// Relations of the PurchaseOrder table, named after the entity they reach and the key they use.
    /// </summary>
    public class PurchaseOrderRelations
    {
        /// <summary>PurchaseOrder n - 1 Card over PurchaseOrder.CardId.</summary>
        public virtual EntityRelation CardEntityUsingCardId =>
            new EntityRelation(CardFields.RecordId, PurchaseOrderFields.CardId);
    }
}
