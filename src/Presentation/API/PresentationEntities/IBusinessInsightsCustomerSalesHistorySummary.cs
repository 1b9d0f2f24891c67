using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A month of what was sold in the financial year, with the same month of the year before.
    /// </summary>
    public interface IBusinessInsightsCustomerSalesHistorySummary : IBusinessInsightsGraphableSummary
    {
        DateTime DateOccured { get; }

        /// <summary>The same month a year earlier.</summary>
        decimal LastYearValue { get; }
    }
}
