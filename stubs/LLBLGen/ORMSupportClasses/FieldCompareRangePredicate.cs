// Stands in for the runtime's FieldCompareRangePredicate: field IN (values).
using System.Collections;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// field IN (@p1, @p2, ...), each value a parameter of the field's type. An empty list matches no row.
/// </summary>
public class FieldCompareRangePredicate : Predicate
{
    public FieldCompareRangePredicate(IEntityFieldCore field, IEnumerable values)
    {
        Field = field;
        Values = values.Cast<object>().ToArray();
    }

    internal IEntityFieldCore Field { get; }

    internal object[] Values { get; }

    internal override void WriteCore(SqlWriter writer)
    {
        if (Values.Length == 0)
        {
            writer.Append("1 = 0");
            return;
        }

        writer.WriteField(Field);
        writer.Append(" IN (");
        for (int i = 0; i < Values.Length; i++)
        {
            if (i > 0)
            {
                writer.Append(", ");
            }

            writer.WriteParameter(Values[i], SqlWriter.ColumnType(Field));
        }

        writer.Append(")");
    }
}
