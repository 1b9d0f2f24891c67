// Stands in for the runtime's AggregateFunction: the aggregate that a field is wrapped in.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// The SQL aggregate applied to a field.
/// </summary>
internal enum AggregateFunction
{
    None,
    Sum,
    Min
}
