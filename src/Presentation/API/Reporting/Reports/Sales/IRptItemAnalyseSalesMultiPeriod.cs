namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an item month by month.
    /// </summary>
    public interface IRptItemAnalyseSalesMultiPeriod
    {
    }
}
