/*
 * Carries one activity log row with no behaviour. Ids and their display names or identifiers sit
 * side by side, and nothing keeps a name in step with its id.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An activity slip of one provider (employee) as the activity log lists it.
    /// </summary>
    public class ActivityLogSummary : IActivityLogSummary
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public int ActivityId { get; set; }

        public string ActivityName { get; set; }

        /// <summary>
        /// Nullable, so a slip can have no customer; CustomerName is then whatever the builder put
        /// there.
        /// </summary>
        public int? CustomerId { get; set; }

        public string CustomerName { get; set; }

        public int? JobId { get; set; }

        public string JobIdentifier { get; set; }

        public decimal UnitCount { get; set; }

        public decimal Rate { get; set; }

        /// <summary>
        /// Nullable, unlike UnitCount, so a row can hold units but no elapsed time.
        /// </summary>
        public int? ElapsedTime { get; set; }

        public string StartStopDescription { get; set; }

        public string Notes { get; set; }
    }
}
