// Part of the stand-in for the runtime's SQL engine: writes PostgreSQL text and collects the parameter values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// Builds the text of one PostgreSQL statement: identifiers quoted ("Table"."Column"), every value a
/// parameter @p1, @p2, ... whose values are kept in order in <see cref="Parameters"/>.
/// </summary>
internal sealed class SqlWriter
{
    private readonly StringBuilder _text = new StringBuilder();

    public List<object> Parameters { get; } = new List<object>();

    public SqlWriter Append(string text)
    {
        _text.Append(text);
        return this;
    }

    public override string ToString() => _text.ToString();

    public static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

    /// <summary>
    /// The .NET type of a plain column (values compared with it are converted to it); null for a
    /// calculated field.
    /// </summary>
    public static Type ColumnType(IEntityFieldCore field)
    {
        var entityField = (EntityField2)field;
        return entityField.ExpressionToApply == null ? entityField.DataType : null;
    }

    public void WriteField(IEntityFieldCore field)
    {
        var entityField = (EntityField2)field;
        string function = entityField.AggregateFunctionToApply switch
        {
            AggregateFunction.Sum => "SUM",
            AggregateFunction.Min => "MIN",
            _ => null
        };

        if (function != null)
        {
            Append(function).Append("(");
        }

        if (entityField.ExpressionToApply != null)
        {
            WriteOperand(entityField.ExpressionToApply, null);
        }
        else
        {
            Append(Quote(entityField.TableAlias)).Append(".").Append(Quote(entityField.SourceColumnName));
        }

        if (function != null)
        {
            Append(")");
        }
    }

    /// <summary>Writes a field, an expression, a function call, or a value as a parameter.</summary>
    public void WriteOperand(object operand, Type valueType)
    {
        switch (operand)
        {
            case IEntityFieldCore field:
                WriteField(field);
                break;
            case Expression expression when expression.Operator == null:
                WriteParameter(expression.LeftOperand, null);
                break;
            case Expression expression:
                Append("(");
                WriteOperand(expression.LeftOperand, null);
                Append(" ").Append(expression.Operator).Append(" ");
                WriteOperand(expression.RightOperand, null);
                Append(")");
                break;
            case DbFunctionCall call:
                Append(call.FunctionName).Append("(");
                for (int i = 0; i < call.Parameters.Length; i++)
                {
                    if (i > 0)
                    {
                        Append(", ");
                    }

                    WriteOperand(call.Parameters[i], null);
                }

                Append(")");
                break;
            default:
                WriteParameter(operand, valueType);
                break;
        }
    }

    /// <summary>
    /// Adds the value as the next parameter and writes its marker. An enum goes in as its number; a
    /// value of another type than the column's is converted to it (0 for a bool column is false).
    /// </summary>
    public void WriteParameter(object value, Type valueType)
    {
        if (value == null)
        {
            value = DBNull.Value;
        }
        else if (value is Enum)
        {
            value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
        }

        Type targetType = valueType == null ? null : Nullable.GetUnderlyingType(valueType) ?? valueType;
        if (targetType != null && !(value is DBNull) && value.GetType() != targetType
            && value is IConvertible && typeof(IConvertible).IsAssignableFrom(targetType))
        {
            value = Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }

        Parameters.Add(value);
        Append("@p" + Parameters.Count.ToString(CultureInfo.InvariantCulture));
    }

    public void WritePredicate(IPredicate predicate) => ((Predicate)predicate).WriteTo(this);

    /// <summary>True when the predicate is missing or writes nothing.</summary>
    public static bool IsEmpty(IPredicate predicate) => predicate == null || ((Predicate)predicate).IsEmpty;
}
