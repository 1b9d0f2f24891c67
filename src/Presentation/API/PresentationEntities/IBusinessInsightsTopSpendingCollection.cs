using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The top spending graph: the accounts most spent on in the financial year, and their budgets.
    /// </summary>
    public interface IBusinessInsightsTopSpendingCollection
    {
        IList<IBusinessInsightsTopSpendingSummary> Actual { get; }

        IList<IBusinessInsightsTopSpendingSummary> Budget { get; }
    }
}
