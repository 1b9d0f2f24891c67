using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One contact log entry of a card.
    /// </summary>
    public interface IContactLogSummary
    {
        int Id { get; }

        int CardId { get; }

        DateTime ContactDate { get; }

        string ContactName { get; }

        int ElapseTime { get; }

        DateTime? NextContactDate { get; }

        string Notes { get; }
    }
}
