// Stands in for the runtime's Predicate: the base of all conditions, with the &, | and ! operators.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A condition: a &amp; b gives (a AND b), a | b gives (a OR b), !a gives NOT (a).
/// </summary>
public abstract class Predicate : IPredicate
{
    /// <summary>When set, the condition is written as NOT (condition).</summary>
    public bool Negate { get; set; }

    /// <summary>True when the condition writes no SQL (an expression with nothing in it).</summary>
    internal virtual bool IsEmpty => false;

    public static Predicate operator &(Predicate left, Predicate right)
    {
        var expression = new PredicateExpression(left);
        expression.AddWithAnd(right);
        return expression;
    }

    public static Predicate operator |(Predicate left, Predicate right)
    {
        var expression = new PredicateExpression(left);
        expression.AddWithOr(right);
        return expression;
    }

    public static Predicate operator !(Predicate predicate) => new PredicateExpression(predicate) { Negate = true };

    internal void WriteTo(SqlWriter writer)
    {
        if (Negate)
        {
            writer.Append("NOT (");
            WriteCore(writer);
            writer.Append(")");
        }
        else
        {
            WriteCore(writer);
        }
    }

    internal abstract void WriteCore(SqlWriter writer);
}
