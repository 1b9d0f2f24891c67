// Stands in for the runtime's FieldLikePredicate: field LIKE pattern.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// field LIKE @p, the pattern (with its % and _ wildcards) going in as a parameter.
/// </summary>
public class FieldLikePredicate : Predicate
{
    public FieldLikePredicate(IEntityFieldCore field, string pattern)
    {
        Field = field;
        Pattern = pattern;
    }

    internal IEntityFieldCore Field { get; }

    internal string Pattern { get; }

    internal override void WriteCore(SqlWriter writer)
    {
        writer.WriteField(Field);
        writer.Append(" LIKE ");
        writer.WriteParameter(Pattern, typeof(string));
    }
}
