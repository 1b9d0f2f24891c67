using VALNEVIK.Huxley.API.Entities.TimeBilling;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity of time billing: its name, unit and whether it is charged.
    /// </summary>
    public interface IActivitySummary
    {
        int Id { get; }

        string Identifier { get; }

        string Name { get; }

        bool IsInactive { get; }

        bool Chargeable { get; }

        ActivityUnit UnitType { get; }
    }
}
