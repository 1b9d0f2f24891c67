using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses
{
    /// <summary>
    /// The BusinessEvent entity: queries start from it and join over its relations.
    /// </summary>
    public class BusinessEventEntity
    {
        public static BusinessEventRelations Relations => new BusinessEventRelations();
    }
}
