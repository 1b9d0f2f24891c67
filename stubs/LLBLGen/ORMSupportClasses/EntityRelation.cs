// Stands in for the runtime's EntityRelation: the key pair that joins two tables.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A relation between two tables over a primary key and the foreign key that points at it. A join
/// over it adds whichever of the two tables the query does not have yet.
/// </summary>
public class EntityRelation
{
    public EntityRelation(EntityField2 primaryKeyField, EntityField2 foreignKeyField)
    {
        PrimaryKeyField = primaryKeyField;
        ForeignKeyField = foreignKeyField;
    }

    internal EntityField2 PrimaryKeyField { get; }

    internal EntityField2 ForeignKeyField { get; }
}
