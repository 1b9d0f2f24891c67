/*
 * Holds one job's export row: identifier, name, contact, manager, string flags, optional start and
 * end dates, percent completed, customer and parent job.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One job as the export writes it.
    /// </summary>
    public class JobDetail : IJobDetail
    {
        public string Identifier { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Contact { get; set; }

        public string Manager { get; set; }

        public string IsTrackingReimbursements { get; set; }

        /// <summary>
        /// The header and inactive flags are strings; the inactive one is spelled IsInActive.
        /// </summary>
        public string IsHeader { get; set; }

        public string IsInActive { get; set; }

        /// <summary>
        /// Both dates are nullable, and the class does not check that EndDate falls after
        /// StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// A double with no range check.
        /// </summary>
        public double PercentCompleted { get; set; }

        public string CustomerCardId { get; set; }

        public string ParentJobId { get; set; }
    }
}
