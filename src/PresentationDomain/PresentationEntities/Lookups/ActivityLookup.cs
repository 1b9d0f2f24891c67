using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// An activity as a pick list shows it.
    /// </summary>
    public class ActivityLookup : IActivityLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public bool Chargeable { get; set; }

        public ActivityUnit IsHourly { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the Activity table under their own names, set by a query that reads whole rows.
        /// </summary>
        private bool IsVisible
        {
            set { IsActive = value; }
        }

        private int? UnitType
        {
            set { IsHourly = value == null ? ActivityUnit.Hours : (ActivityUnit)value; }
        }
    }
}
