using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An activity of time billing: its name, unit and whether it is charged.
    /// </summary>
    public class ActivitySummary : IActivitySummary
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public bool IsInactive { get; set; }

        public bool Chargeable { get; set; }

        public ActivityUnit UnitType { get; set; }
    }
}
