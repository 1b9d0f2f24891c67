// Stands in for the runtime's ProjectionRow: one fetched row, read by the aliases of the selected fields.
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// One row of a fetched query. A value is what the database gave (DBNull.Value for NULL).
/// </summary>
public class ProjectionRow
{
    private readonly IReadOnlyDictionary<string, int> _ordinals;
    private readonly object[] _values;

    internal ProjectionRow(IReadOnlyDictionary<string, int> ordinals, object[] values)
    {
        _ordinals = ordinals;
        _values = values;
    }

    /// <summary>The value of the field selected under this alias.</summary>
    public object this[string alias]
    {
        get
        {
            if (!_ordinals.TryGetValue(alias, out int ordinal))
            {
                throw new KeyNotFoundException("The query selects no field named '" + alias + "'.");
            }

            return _values[ordinal];
        }
    }
}
