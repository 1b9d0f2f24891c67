// Stands in for the runtime's EntityQuery<TEntity>: the table of one entity, as a query factory gives it.
namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// The table of the entity <typeparamref name="TEntity"/>, to join other tables to, to query from,
/// or (under an alias) to join to another query.
/// </summary>
public class EntityQuery<TEntity> : JoinOperand where TEntity : class
{
    public EntityQuery(string sourceObjectName) : this(sourceObjectName, null)
    {
    }

    private EntityQuery(string sourceObjectName, string objectAlias) : base(sourceObjectName, objectAlias)
    {
    }

    /// <summary>The same table under another name, so that it can stand in a query twice.</summary>
    public EntityQuery<TEntity> As(string alias) => new EntityQuery<TEntity>(SourceObjectName, alias);
}
