namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item sold in the financial year: what it sold for, what it cost and the margin (Value, in percent of sales).
    /// </summary>
    public interface IBusinessInsightsItemProfitMarginSummary : IBusinessInsightsGraphableSummary
    {
        decimal SalesAmount { get; }

        decimal CostOfSales { get; }
    }
}
