// Stands in for the runtime's ComparisonOperator: how a field predicate compares.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// The comparison of a field predicate.
/// </summary>
public enum ComparisonOperator
{
    Equal,
    NotEqual,
    LesserThan,
    LessEqual,
    GreaterThan,
    GreaterEqual
}
