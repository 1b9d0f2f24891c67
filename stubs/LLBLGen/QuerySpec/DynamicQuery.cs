// Stands in for the runtime's DynamicQuery: a query that selects a list of fields (SELECT ... FROM ... WHERE ... GROUP BY ... HAVING).
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// A query built step by step: From, Where / AndWhere, Select, GroupBy, Having. It runs only when an
/// adapter fetches it with a projector (see <see cref="WithProjector{T}"/>).
/// </summary>
public class DynamicQuery
{
    private JoinOperand _source;
    private PredicateExpression _where = new PredicateExpression();
    private PredicateExpression _having = new PredicateExpression();
    private List<IEntityFieldCore> _fields = new List<IEntityFieldCore>();
    private List<IEntityFieldCore> _groupBy = new List<IEntityFieldCore>();

    public DynamicQuery From(JoinOperand source)
    {
        _source = source;
        return this;
    }

    /// <summary>Sets the filter, replacing one set before.</summary>
    public DynamicQuery Where(IPredicate predicate)
    {
        _where = new PredicateExpression(predicate);
        return this;
    }

    /// <summary>Adds a condition to the filter with AND.</summary>
    public DynamicQuery AndWhere(IPredicate predicate)
    {
        _where.AddWithAnd(predicate);
        return this;
    }

    /// <summary>The fields to select, each under its alias (its name when it has none).</summary>
    public DynamicQuery Select(params IEntityFieldCore[] fields)
    {
        _fields = new List<IEntityFieldCore>(fields);
        return this;
    }

    public DynamicQuery GroupBy(params IEntityFieldCore[] fields)
    {
        _groupBy = new List<IEntityFieldCore>(fields);
        return this;
    }

    /// <summary>Sets the filter on the groups, replacing one set before.</summary>
    public DynamicQuery Having(IPredicate predicate)
    {
        _having = new PredicateExpression(predicate);
        return this;
    }

    /// <summary>The same query, whose rows are turned into <typeparamref name="T"/> by the projector.</summary>
    public DynamicQuery<T> WithProjector<T>(Func<ProjectionRow, T> projector)
    {
        var query = new DynamicQuery<T>(projector);
        query._source = _source;
        query._where = _where;
        query._having = _having;
        query._fields = _fields;
        query._groupBy = _groupBy;
        return query;
    }

    /// <summary>Writes the statement; its parameter values are in the writer.</summary>
    internal SqlWriter ToSql()
    {
        if (_source == null)
        {
            throw new InvalidOperationException("The query has no From.");
        }

        if (_fields.Count == 0)
        {
            throw new InvalidOperationException("The query selects no fields: it needs a Select before it is fetched.");
        }

        var writer = new SqlWriter();
        writer.Append("SELECT ");
        for (int i = 0; i < _fields.Count; i++)
        {
            if (i > 0)
            {
                writer.Append(", ");
            }

            writer.WriteField(_fields[i]);
            writer.Append(" AS ").Append(SqlWriter.Quote(_fields[i].Alias ?? _fields[i].Name));
        }

        writer.Append(" FROM ");
        _source.WriteTo(writer);
        if (!SqlWriter.IsEmpty(_where))
        {
            writer.Append(" WHERE ");
            writer.WritePredicate(_where);
        }

        if (_groupBy.Count > 0)
        {
            writer.Append(" GROUP BY ");
            for (int i = 0; i < _groupBy.Count; i++)
            {
                if (i > 0)
                {
                    writer.Append(", ");
                }

                writer.WriteField(_groupBy[i]);
            }
        }

        if (!SqlWriter.IsEmpty(_having))
        {
            writer.Append(" HAVING ");
            writer.WritePredicate(_having);
        }

        return writer;
    }
}
