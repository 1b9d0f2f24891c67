// Stands in for the runtime's QuerySpec Functions: database functions and constants as fields.
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// Fields whose value is a database function or a constant.
/// </summary>
public static class Functions
{
    /// <summary>COALESCE(a, b, ...): the first operand that is not NULL.</summary>
    public static EntityField2 Coalesce(params object[] operands) => new EntityField2("Coalesce", new DbFunctionCall("COALESCE", operands));

    /// <summary>The value itself, selected as a parameter.</summary>
    public static EntityField2 Constant(object value) => new EntityField2("Constant", new Expression(value));
}
