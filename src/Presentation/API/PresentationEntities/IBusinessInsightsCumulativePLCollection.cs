using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The income, expenses and profit graphs of a financial year, a point a month.
    /// </summary>
    public interface IBusinessInsightsCumulativePLCollection
    {
        IList<IBusinessInsightsCumulativePLSummary> Income { get; }

        IList<IBusinessInsightsCumulativePLSummary> Expenses { get; }

        /// <summary>Empty unless the profit graph was asked for.</summary>
        IList<IBusinessInsightsCumulativePLSummary> Profit { get; }
    }
}
