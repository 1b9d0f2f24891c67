namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a salesperson month by month.
    /// </summary>
    public interface IRptSalesPersonAnalyseSalesMultiPeriod
    {
    }
}
