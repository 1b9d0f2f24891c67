using VALNEVIK.Huxley.API.Entities.TimeBilling;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity that time can be billed for.
    /// </summary>
    public interface IActivitySummary
    {
        int Id { get; }

        string Name { get; }

        string Identifier { get; }

        bool IsInactive { get; }

        bool Chargeable { get; }

        ActivityUnit UnitType { get; }
    }
}
