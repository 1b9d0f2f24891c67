/*
 * A serializable set of job values for time-billing reports, all plain settable properties.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptJobDetails : IRptJobDetails
    {
        #region IRptJobDetails Implementation
        /// <summary>
        /// Job is a nullable int alongside the required JobRecordId and Id; none of the three is
        /// derived from another here.
        /// </summary>
        public int? Job { get; set; }
        public int JobRecordId { get; set; }
        public string JobContact { get; set; }
        public string JobDescription { get; set; }
        public string JobManager { get; set; }
        public string JobName { get; set; }
        public string JobNo { get; set; }
        public bool JobStatus { get; set; }
        public string SubjobOf { get; set; }
        /// <summary>
        /// A double, unlike the decimal figures elsewhere in these rows.
        /// </summary>
        public double PerComplete { get; set; }
        public string LinkedCustomer { get; set; }
        public bool Reimbursable { get; set; }
        public int Id { get; set; }
        #endregion
    }
}
