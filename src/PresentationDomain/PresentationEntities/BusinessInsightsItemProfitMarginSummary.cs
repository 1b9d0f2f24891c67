using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An item with its profit margin.
    /// </summary>
    public class BusinessInsightsItemProfitMarginSummary : IBusinessInsightsItemProfitMarginSummary
    {
        public string Description { get; set; }

        public decimal SalesAmount { get; set; }

        public decimal CostOfSales { get; set; }

        /// <summary>Sales less cost, in percent of sales; zero when nothing was sold for money.</summary>
        public decimal Value { get; set; }
    }
}
