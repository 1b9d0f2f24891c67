// Stands in for the runtime's DbFunctionCall: a call of a database function by name.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A call of a database function; the name is written into the SQL as given and each parameter is a
/// field, an expression or a value.
/// </summary>
public class DbFunctionCall : IExpression
{
    public DbFunctionCall(string functionName, object[] parameters)
    {
        FunctionName = functionName;
        Parameters = parameters ?? new object[0];
    }

    internal string FunctionName { get; }

    internal object[] Parameters { get; }
}
