using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A month of what was bought in the financial year, with the same month of the year before.
    /// </summary>
    public interface IBusinessInsightsSupplierPurchaseHistorySummary : IBusinessInsightsGraphableSummary
    {
        DateTime DateOccured { get; }

        /// <summary>The same month a year earlier.</summary>
        decimal LastYearValue { get; }
    }
}
