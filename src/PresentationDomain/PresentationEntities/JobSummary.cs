/*
 * Carries one job row for list display as plain settable properties with no logic of its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A job as a list shows it.
    /// </summary>
    public class JobSummary : IJobSummary
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsHeader { get; set; }

        public bool IsActive { get; set; }

        public int? ParentId { get; set; }

        public int? CustomerCardId { get; set; }

        public bool IsTrackReimbursements { get; set; }

        /// <summary>
        /// A double, not a decimal, so computed percentages may carry binary rounding and equality
        /// tests should allow a tolerance.
        /// </summary>
        public double PercentCompleted { get; set; }
    }
}
