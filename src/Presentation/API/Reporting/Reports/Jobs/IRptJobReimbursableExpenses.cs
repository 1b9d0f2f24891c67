using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// An expense allocated to a job that tracks reimbursements, with whether it is reimbursed.
    /// </summary>
    public interface IRptJobReimbursableExpenses
    {
        int Id { get; }

        int? CardId { get; }

        int? JobId { get; }

        string CardName { get; }

        string Description { get; }

        DateTime? DateInvoice { get; }

        decimal? Cost { get; }

        string JobIdentifier { get; }

        string JobName { get; }

        string JobCardName { get; }

        bool IsReimburse { get; }

        bool IsActive { get; }
    }
}
