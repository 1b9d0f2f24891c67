// Stands in for the runtime's IEntityFieldCore: a field or calculated field that a query can select or filter on.
namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// A column, or a calculated value, that a query can select, group by or compare.
/// </summary>
public interface IEntityFieldCore
{
    string Name { get; }

    /// <summary>The name under which the value is selected; the field's name when not set.</summary>
    string Alias { get; }
}
