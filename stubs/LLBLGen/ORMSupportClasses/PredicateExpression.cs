// Stands in for the runtime's PredicateExpression: conditions joined by AND / OR, written in brackets.
using System.Collections.Generic;
using System.Linq;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// Conditions joined by AND or OR in the order they were added, written as one bracketed group.
/// The operator of the first condition is not written; conditions that write nothing are skipped.
/// </summary>
public class PredicateExpression : Predicate, IPredicateExpression
{
    private readonly List<(bool IsOr, Predicate Predicate)> _predicates = new List<(bool IsOr, Predicate Predicate)>();

    public PredicateExpression()
    {
    }

    public PredicateExpression(IPredicate predicate)
    {
        Add(predicate);
    }

    internal override bool IsEmpty => _predicates.All(p => p.Predicate.IsEmpty);

    public IPredicateExpression Add(IPredicate predicate) => AddWithAnd(predicate);

    public IPredicateExpression AddWithAnd(IPredicate predicate)
    {
        _predicates.Add((false, (Predicate)predicate));
        return this;
    }

    public IPredicateExpression AddWithOr(IPredicate predicate)
    {
        _predicates.Add((true, (Predicate)predicate));
        return this;
    }

    internal override void WriteCore(SqlWriter writer)
    {
        writer.Append("(");
        bool first = true;
        foreach (var (isOr, predicate) in _predicates.Where(p => !p.Predicate.IsEmpty))
        {
            if (!first)
            {
                writer.Append(isOr ? " OR " : " AND ");
            }

            predicate.WriteTo(writer);
            first = false;
        }

        writer.Append(")");
    }
}
