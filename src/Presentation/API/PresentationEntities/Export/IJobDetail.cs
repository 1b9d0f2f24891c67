/*
 * Refers to the customer and the parent job by string id, and keeps flags such as IsHeader and
 * IsInActive as text.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One job as the export writes it.
    /// </summary>
    public interface IJobDetail
    {
        string Identifier { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string Contact { get; set; }

        string Manager { get; set; }

        string IsTrackingReimbursements { get; set; }

        string IsHeader { get; set; }

        string IsInActive { get; set; }

        /// <summary>
        /// Nullable, as is EndDate.
        /// </summary>
        DateTime? StartDate { get; set; }

        DateTime? EndDate { get; set; }

        /// <summary>
        /// A non-nullable double, unlike the nullable dates.
        /// </summary>
        double PercentCompleted { get; set; }

        string CustomerCardId { get; set; }

        string ParentJobId { get; set; }
    }
}
