// Stands in for the runtime's QuerySpec field extension methods (As, Source, aggregates, IsNull, Contains, Round).
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// Aliases, aggregates and the predicates that QuerySpec adds to fields.
/// </summary>
public static class EntityFieldExtensions
{
    /// <summary>The field, selected under the given name.</summary>
    public static EntityField2 As(this IEntityFieldCore field, string alias) => ((EntityField2)field).WithAlias(alias);

    /// <summary>The field, read from the table that stands under this alias in the query.</summary>
    public static EntityField2 Source(this IEntityFieldCore field, string objectAlias) => ((EntityField2)field).WithObjectAlias(objectAlias);

    public static EntityField2 Sum(this IEntityFieldCore field) => ((EntityField2)field).WithAggregate(AggregateFunction.Sum);

    public static EntityField2 Min(this IEntityFieldCore field) => ((EntityField2)field).WithAggregate(AggregateFunction.Min);

    public static Predicate IsNull(this IEntityFieldCore field) => new FieldCompareValuePredicate(field, ComparisonOperator.Equal, null);

    public static Predicate IsNotNull(this IEntityFieldCore field) => new FieldCompareValuePredicate(field, ComparisonOperator.NotEqual, null);

    /// <summary>field LIKE '%text%', the text's own % and _ matched as themselves.</summary>
    public static Predicate Contains(this IEntityFieldCore field, string text)
    {
        string escaped = (text ?? string.Empty).Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        return new FieldLikePredicate(field, "%" + escaped + "%");
    }

    /// <summary>ROUND(expression, decimals).</summary>
    public static IExpression Round(this IExpression expression, int decimals) => new DbFunctionCall("ROUND", new object[] { expression, decimals });
}
