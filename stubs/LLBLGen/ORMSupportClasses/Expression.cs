// Stands in for the runtime's Expression: a constant, or two operands joined by an arithmetic operator.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A constant value, or "left operator right" where each side is a field, an expression or a value.
/// </summary>
public class Expression : IExpression
{
    internal Expression(object value)
    {
        LeftOperand = value;
    }

    internal Expression(object leftOperand, string sqlOperator, object rightOperand)
    {
        LeftOperand = leftOperand;
        Operator = sqlOperator;
        RightOperand = rightOperand;
    }

    internal object LeftOperand { get; }

    /// <summary>Null for a constant.</summary>
    internal string Operator { get; }

    internal object RightOperand { get; }
}
