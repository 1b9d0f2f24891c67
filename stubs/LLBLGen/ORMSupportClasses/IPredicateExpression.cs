// Stands in for the runtime's IPredicateExpression: a list of conditions joined by AND / OR.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// Conditions joined by AND or OR, in the order they were added.
/// </summary>
public interface IPredicateExpression : IPredicate
{
    /// <summary>Adds the condition with AND.</summary>
    IPredicateExpression Add(IPredicate predicate);

    IPredicateExpression AddWithAnd(IPredicate predicate);

    IPredicateExpression AddWithOr(IPredicate predicate);
}
