using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of what was bought in the financial year, with the same month of the year before.
    /// </summary>
    public class BusinessInsightsSupplierPurchaseHistorySummary : IBusinessInsightsSupplierPurchaseHistorySummary
    {
        public DateTime DateOccured { get; set; }

        public string Description => DateOccured.ToString("MMM yy");

        public decimal Value { get; set; }

        public decimal LastYearValue { get; set; }
    }
}
