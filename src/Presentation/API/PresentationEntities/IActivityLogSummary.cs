using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity slip of one provider (employee) as the activity log lists it.
    /// </summary>
    public interface IActivityLogSummary
    {
        int Id { get; }

        DateTime Date { get; }

        int ActivityId { get; }

        string ActivityName { get; }

        int? CustomerId { get; }

        string CustomerName { get; }

        int? JobId { get; }

        string JobIdentifier { get; }

        decimal UnitCount { get; }

        decimal Rate { get; }

        int? ElapsedTime { get; }

        string StartStopDescription { get; }

        string Notes { get; }
    }
}
