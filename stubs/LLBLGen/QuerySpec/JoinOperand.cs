// Stands in for the runtime's join operand: a table with the tables joined to it, the FROM part of a query.
using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// A table and the joins added to it, in order. A join over a relation adds the table of the
/// relation that is not in the FROM yet; a join of an entity adds its table (under its alias) and
/// takes its condition from On. On adds a condition, with AND, to the last join.
/// </summary>
public class JoinOperand
{
    private readonly List<Join> _joins;

    internal JoinOperand(string sourceObjectName, string objectAlias)
    {
        SourceObjectName = sourceObjectName;
        ObjectAlias = objectAlias;
        _joins = new List<Join>();
    }

    private JoinOperand(JoinOperand source)
    {
        SourceObjectName = source.SourceObjectName;
        ObjectAlias = source.ObjectAlias;
        _joins = new List<Join>(source._joins);
    }

    internal string SourceObjectName { get; }

    /// <summary>The name the table stands under in the query; the table's own name when not set.</summary>
    internal string ObjectAlias { get; }

    internal string TableAlias => ObjectAlias ?? SourceObjectName;

    public JoinOperand InnerJoin(EntityRelation relation) => Add(new Join("INNER JOIN", relation, null, null, null));

    public JoinOperand LeftJoin(EntityRelation relation) => Add(new Join("LEFT JOIN", relation, null, null, null));

    /// <summary>Joins the entity's table; the join condition is given with On.</summary>
    public JoinOperand LeftJoin<TEntity>(EntityQuery<TEntity> entity) where TEntity : class =>
        Add(new Join("LEFT JOIN", null, entity.SourceObjectName, entity.ObjectAlias, null));

    /// <summary>Adds a condition, with AND, to the ON clause of the last join.</summary>
    public JoinOperand On(IPredicate predicate)
    {
        if (_joins.Count == 0)
        {
            throw new InvalidOperationException("On needs a join before it.");
        }

        var copy = new JoinOperand(this);
        Join last = copy._joins[copy._joins.Count - 1];
        var on = new PredicateExpression();
        if (last.On != null)
        {
            on.Add(last.On);
        }

        on.Add(predicate);
        copy._joins[copy._joins.Count - 1] = new Join(last.Keyword, last.Relation, last.SourceObjectName, last.ObjectAlias, on);
        return copy;
    }

    /// <summary>Starts a query from these tables, filtered by the predicate.</summary>
    public DynamicQuery Where(IPredicate predicate) => new DynamicQuery().From(this).Where(predicate);

    private JoinOperand Add(Join join)
    {
        var copy = new JoinOperand(this);
        copy._joins.Add(join);
        return copy;
    }

    internal void WriteTo(SqlWriter writer)
    {
        var tables = new HashSet<string>(StringComparer.Ordinal) { TableAlias };
        WriteTable(writer, SourceObjectName, TableAlias);
        foreach (Join join in _joins)
        {
            writer.Append(" ").Append(join.Keyword).Append(" ");
            string joinedAlias;
            if (join.Relation == null)
            {
                if (SqlWriter.IsEmpty(join.On))
                {
                    throw new InvalidOperationException("A join of the entity " + join.SourceObjectName + " needs On.");
                }

                joinedAlias = join.ObjectAlias ?? join.SourceObjectName;
                WriteTable(writer, join.SourceObjectName, joinedAlias);
                writer.Append(" ON ");
                writer.WritePredicate(join.On);
            }
            else
            {
                EntityField2 primaryKey = join.Relation.PrimaryKeyField;
                EntityField2 foreignKey = join.Relation.ForeignKeyField;
                EntityField2 joined;
                if (tables.Contains(primaryKey.TableAlias) && !tables.Contains(foreignKey.TableAlias))
                {
                    joined = foreignKey;
                }
                else if (tables.Contains(foreignKey.TableAlias) && !tables.Contains(primaryKey.TableAlias))
                {
                    joined = primaryKey;
                }
                else
                {
                    throw new InvalidOperationException("The relation between " + primaryKey.TableAlias + " and "
                        + foreignKey.TableAlias + " does not join a new table to the tables already in the query.");
                }

                joinedAlias = joined.TableAlias;
                WriteTable(writer, joined.SourceObjectName, joinedAlias);
                writer.Append(" ON ");
                writer.WriteField(primaryKey);
                writer.Append(" = ");
                writer.WriteField(foreignKey);
                if (!SqlWriter.IsEmpty(join.On))
                {
                    writer.Append(" AND ");
                    writer.WritePredicate(join.On);
                }
            }

            tables.Add(joinedAlias);
        }
    }

    private static void WriteTable(SqlWriter writer, string table, string alias)
    {
        writer.Append(SqlWriter.Quote(table));
        if (alias != table)
        {
            writer.Append(" ").Append(SqlWriter.Quote(alias));
        }
    }

    /// <summary>One join: over a relation, or of a table (Relation null) whose condition is On.</summary>
    private sealed class Join
    {
        public Join(string keyword, EntityRelation relation, string sourceObjectName, string objectAlias, PredicateExpression on)
        {
            Keyword = keyword;
            Relation = relation;
            SourceObjectName = sourceObjectName;
            ObjectAlias = objectAlias;
            On = on;
        }

        public string Keyword { get; }

        public EntityRelation Relation { get; }

        public string SourceObjectName { get; }

        public string ObjectAlias { get; }

        public PredicateExpression On { get; }
    }
}
