using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs
{
    /// <summary>
    /// A job as the job reports show it.
    /// </summary>
    [Serializable]
    public class RptJob
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Identifier { get; set; }

        public string Description { get; set; }

        public string Contact { get; set; }

        public string Manager { get; set; }

        public bool IsTrackingReimbursements { get; set; }

        public bool IsHeader { get; set; }

        public bool IsVisible { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public double PercentCompleted { get; set; }

        /// <summary>The parent job's identifier; empty for a top-level job.</summary>
        public string SubJobOf { get; set; }

        public int? LinkedCustomerCardId { get; set; }

        public string LinkedCustomerName { get; set; }
    }
}
