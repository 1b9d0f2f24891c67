using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of what was sold in the financial year, with the same month of the year before.
    /// </summary>
    public class BusinessInsightsCustomerSalesHistorySummary : IBusinessInsightsCustomerSalesHistorySummary
    {
        public DateTime DateOccured { get; set; }

        public string Description => DateOccured.ToString("MMM yy");

        public decimal Value { get; set; }

        public decimal LastYearValue { get; set; }
    }
}
