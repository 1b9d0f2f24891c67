using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The current month's income, expenses and profit: as posted and as budgeted.
    /// </summary>
    public interface IBusinessInsightsCurrentMonthProfitabilityCollection
    {
        IList<IBusinessInsightsCurrentMonthProfitabilitySummary> Actual { get; }

        IList<IBusinessInsightsCurrentMonthProfitabilitySummary> Budget { get; }
    }
}
