/*
 * Carries one job line for reimbursement tracking as plain settable properties with no logic of
 * its own.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A spend money line charged to a job that tracks reimbursements.
    /// </summary>
    public class JobReimburseSummary : IJobReimburseSummary
    {
        public int BusinessEventLineId { get; set; }

        public int BusinessEventId { get; set; }

        public DateTime DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public string Memo { get; set; }

        public int JobId { get; set; }

        public string JobIdentifier { get; set; }

        /// <summary>
        /// Nullable, so a line can exist with no customer card, unlike JobId, which reads 0 when
        /// unset.
        /// </summary>
        public int? CustomerCardId { get; set; }

        public decimal Amount { get; set; }

        public bool IsReimbursed { get; set; }
    }
}
