/*
 * Describes one billable activity with plain settable properties; it is serializable so an
 * instance can be written out whole.
 */
using System;
using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An activity that time can be billed for.
    /// </summary>
    [Serializable]
    public class ActivitySummary : IActivitySummary
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Identifier { get; set; }

        public bool IsInactive { get; set; }

        public bool Chargeable { get; set; }

        /// <summary>
        /// UnitType uses the same ActivityUnit enum as the slip summaries, which lets a slip's
        /// units be read against its activity.
        /// </summary>
        public ActivityUnit UnitType { get; set; }
    }
}
