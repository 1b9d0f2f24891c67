// Stands in for the runtime's FieldCompareValuePredicate: field compared with a value, a field or null.
using System;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// field = value (and the other comparisons). The value goes in as a parameter converted to the
/// field's type; a field or expression is written as such; null or DBNull gives IS [NOT] NULL.
/// </summary>
public class FieldCompareValuePredicate : Predicate
{
    public FieldCompareValuePredicate(IEntityFieldCore field, ComparisonOperator comparison, object value)
    {
        if ((value == null || value is DBNull) && comparison != ComparisonOperator.Equal && comparison != ComparisonOperator.NotEqual)
        {
            throw new ArgumentException("Null can only be compared for (in)equality.", nameof(value));
        }

        Field = field;
        Comparison = comparison;
        Value = value;
    }

    internal IEntityFieldCore Field { get; }

    internal ComparisonOperator Comparison { get; }

    internal object Value { get; }

    internal override void WriteCore(SqlWriter writer)
    {
        writer.WriteField(Field);
        if (Value == null || Value is DBNull)
        {
            writer.Append(Comparison == ComparisonOperator.Equal ? " IS NULL" : " IS NOT NULL");
            return;
        }

        writer.Append(Comparison switch
        {
            ComparisonOperator.Equal => " = ",
            ComparisonOperator.NotEqual => " <> ",
            ComparisonOperator.LesserThan => " < ",
            ComparisonOperator.LessEqual => " <= ",
            ComparisonOperator.GreaterThan => " > ",
            _ => " >= "
        });
        writer.WriteOperand(Value, SqlWriter.ColumnType(Field));
    }
}
