// Stands in for the runtime's EntityField2: a table column or calculated field, with the operators that build predicates.
using System;
using System.Collections;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A column of a table ("Table"."Column"), or a named calculation. Comparing it with a value gives a
/// predicate; adding two of them gives an expression. Instances are not changed once made: As,
/// Source and the aggregates return copies.
/// </summary>
public class EntityField2 : IEntityFieldCore
{
    /// <summary>A column of a table, as the generated field classes make them.</summary>
    public EntityField2(string name, string sourceObjectName, string sourceColumnName, Type dataType)
    {
        Name = name;
        SourceObjectName = sourceObjectName;
        SourceColumnName = sourceColumnName;
        DataType = dataType;
    }

    /// <summary>A field whose value is the given calculation.</summary>
    public EntityField2(string name, IExpression expressionToApply)
    {
        Name = name;
        ExpressionToApply = expressionToApply;
    }

    public string Name { get; }

    public string Alias { get; private set; }

    /// <summary>The table, or its alias in the query when one was given with Source.</summary>
    internal string ObjectAlias { get; private set; }

    internal string SourceObjectName { get; }

    internal string SourceColumnName { get; }

    /// <summary>The .NET type of the column; values compared with it are converted to it.</summary>
    internal Type DataType { get; }

    internal IExpression ExpressionToApply { get; }

    internal AggregateFunction AggregateFunctionToApply { get; private set; }

    /// <summary>The name under which the column's table stands in the query.</summary>
    internal string TableAlias => ObjectAlias ?? SourceObjectName;

    internal EntityField2 WithAlias(string alias)
    {
        var copy = (EntityField2)MemberwiseClone();
        copy.Alias = alias;
        return copy;
    }

    internal EntityField2 WithObjectAlias(string objectAlias)
    {
        var copy = (EntityField2)MemberwiseClone();
        copy.ObjectAlias = objectAlias;
        return copy;
    }

    internal EntityField2 WithAggregate(AggregateFunction aggregate)
    {
        var copy = (EntityField2)MemberwiseClone();
        copy.AggregateFunctionToApply = aggregate;
        return copy;
    }

    public static Predicate operator ==(EntityField2 field, object value) => Compare(field, ComparisonOperator.Equal, value);

    public static Predicate operator !=(EntityField2 field, object value) => Compare(field, ComparisonOperator.NotEqual, value);

    public static Predicate operator <(EntityField2 field, object value) => Compare(field, ComparisonOperator.LesserThan, value);

    public static Predicate operator >(EntityField2 field, object value) => Compare(field, ComparisonOperator.GreaterThan, value);

    public static Predicate operator <=(EntityField2 field, object value) => Compare(field, ComparisonOperator.LessEqual, value);

    public static Predicate operator >=(EntityField2 field, object value) => Compare(field, ComparisonOperator.GreaterEqual, value);

    public static Expression operator +(EntityField2 field, object value) => new Expression(field, "+", value);

    public override bool Equals(object obj) => ReferenceEquals(this, obj);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// A list of values (other than a string) gives IN / NOT IN; anything else a comparison.
    /// </summary>
    private static Predicate Compare(EntityField2 field, ComparisonOperator comparison, object value)
    {
        if (value is IEnumerable values && !(value is string))
        {
            if (comparison != ComparisonOperator.Equal && comparison != ComparisonOperator.NotEqual)
            {
                throw new ArgumentException("A list of values can only be compared for (in)equality.", nameof(value));
            }

            return new FieldCompareRangePredicate(field, values) { Negate = comparison == ComparisonOperator.NotEqual };
        }

        return new FieldCompareValuePredicate(field, comparison, value);
    }
}
