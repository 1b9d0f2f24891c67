using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses
{
    /// <summary>
    /// Relations of the BusinessEventLine table, named after the entity they reach and the key they use.
    /// </summary>
    public class BusinessEventLineRelations
    {
        /// <summary>BusinessEventLine n - 1 Account over BusinessEventLine.AccountId.</summary>
        public virtual EntityRelation AccountEntityUsingAccountId =>
            new EntityRelation(AccountFields.RecordId, BusinessEventLineFields.AccountId);

        /// <summary>BusinessEventLine 1 - n PayLiabilityDetails over PayLiabilityDetails.ParentBusinessEventLineId.</summary>
        public virtual EntityRelation PayLiabilityDetailEntityUsingParentBusinessEventLineId =>
            new EntityRelation(BusinessEventLineFields.RecordId, PayLiabilityDetailFields.ParentBusinessEventLineId);
    }
}
