using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;

namespace VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses
{
    /// <summary>
    /// The BusinessEventLine entity, whose relations join its account and pay liability details.
    /// </summary>
    public class BusinessEventLineEntity
    {
        public static BusinessEventLineRelations Relations => new BusinessEventLineRelations();
    }
}
