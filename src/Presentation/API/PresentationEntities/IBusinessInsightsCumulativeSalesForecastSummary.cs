using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A month of the sales forecast graph: the month (dated by its first or earliest day) and its value.
    /// </summary>
    public interface IBusinessInsightsCumulativeSalesForecastSummary
    {
        DateTime DateOccured { get; }

        decimal Value { get; }
    }
}
