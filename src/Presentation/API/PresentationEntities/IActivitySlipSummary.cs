using System;
using VALNEVIK.Huxley.API.Entities.TimeBilling;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity slip: the time or units of an activity for a customer, what it comes to and what
    /// of it is billed.
    /// </summary>
    public interface IActivitySlipSummary
    {
        int Id { get; }

        DateTime Date { get; }

        int ActivityId { get; }

        string ActivityName { get; }

        ActivityUnit ActivityUnitType { get; }

        string ProviderCardName { get; }

        int? CustomerId { get; }

        string CustomerName { get; }

        int? JobId { get; }

        string JobIdentifier { get; }

        decimal UnitCount { get; }

        decimal Rate { get; }

        decimal Actual { get; }

        decimal AdjustmentAmount { get; }

        decimal AdjustmentCount { get; }

        decimal AlreadyBilledAmount { get; }

        decimal AlreadyBilledCount { get; }

        decimal Billed { get; }

        decimal Billable { get; }

        decimal Bill { get; }

        int Tax { get; }

        string Notes { get; }
    }
}
