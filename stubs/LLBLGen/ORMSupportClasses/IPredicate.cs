// Stands in for the runtime's IPredicate: a condition of a WHERE, HAVING or ON clause.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A condition that a query filters on.
/// </summary>
public interface IPredicate
{
}
