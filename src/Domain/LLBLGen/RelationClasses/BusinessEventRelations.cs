using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses
{
    /// <summary>
    /// Relations of the BusinessEvent table, named after the entity they reach and the key they use.
    /// </summary>
    public class BusinessEventRelations
    {
        /// <summary>BusinessEvent 1 - n JournalTransaction over JournalTransaction.BusinessEventId.</summary>
        public virtual EntityRelation JournalTransactionEntityUsingBusinessEventId =>
            new EntityRelation(BusinessEventFields.RecordId, JournalTransactionFields.BusinessEventId);

        /// <summary>BusinessEvent 1 - n BusinessEventLine over BusinessEventLine.ParentBusinessEventId.</summary>
        public virtual EntityRelation BusinessEventLineEntityUsingParentBusinessEventId =>
            new EntityRelation(BusinessEventFields.RecordId, BusinessEventLineFields.ParentBusinessEventId);

        /// <summary>BusinessEvent n - 1 Card over BusinessEvent.CardId.</summary>
        public virtual EntityRelation CardEntityUsingCardId =>
            new EntityRelation(CardFields.RecordId, BusinessEventFields.CardId);

        /// <summary>BusinessEvent n - 1 Account over BusinessEvent.AccountId.</summary>
        public virtual EntityRelation AccountEntityUsingAccountId =>
            new EntityRelation(AccountFields.RecordId, BusinessEventFields.AccountId);

        /// <summary>BusinessEvent n - 1 Term over BusinessEvent.TermsId.</summary>
        public virtual EntityRelation TermEntityUsingTermsId =>
            new EntityRelation(TermFields.RecordId, BusinessEventFields.TermsId);
    }
}
