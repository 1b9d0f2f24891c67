/*
 * Holds the job data that IRptTimeBillingSummary carries for each activity slip through
 * JobDetails, alongside the customer, employee and supplier cards it exposes as IRptCardDetails.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// The job of an activity slip.
    /// </summary>
    public interface IRptJobDetails
    {
        int? Job { get; }

        int JobRecordId { get; }

        string JobContact { get; }

        string JobDescription { get; }

        string JobManager { get; }

        string JobName { get; }

        string JobNo { get; }

        bool JobStatus { get; }

        string SubjobOf { get; }

        double PerComplete { get; }

        string LinkedCustomer { get; }

        bool Reimbursable { get; }

        int Id { get; }
    }
}
