// Stands in for the runtime's IExpression: a calculation that a field can carry instead of a column.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A calculation over fields and values (an operator or a database function call).
/// </summary>
public interface IExpression
{
}
