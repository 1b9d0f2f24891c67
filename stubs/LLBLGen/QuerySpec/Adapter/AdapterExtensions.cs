// Stands in for the runtime's QuerySpec adapter extensions: fetching a query through a data-access adapter.
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.QuerySpec.Adapter;

/// <summary>
/// Runs QuerySpec queries through an adapter.
/// </summary>
public static class AdapterExtensions
{
    /// <summary>Runs the query and gives its rows through the query's projector, in the order read.</summary>
    public static List<T> FetchQuery<T>(this DataAccessAdapterBase adapter, DynamicQuery<T> query)
    {
        SqlWriter sql = query.ToSql();
        var results = new List<T>();
        adapter.ExecuteReader(sql.ToString(), sql.Parameters, reader =>
        {
            var ordinals = new Dictionary<string, int>(StringComparer.Ordinal);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                ordinals.TryAdd(reader.GetName(i), i);
            }

            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                results.Add(query.Projector(new ProjectionRow(ordinals, values)));
            }
        });
        return results;
    }
}
