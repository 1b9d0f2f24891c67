namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a customer month by month.
    /// </summary>
    public interface IRptCustomerAnalyseSalesMultiPeriod
    {
    }
}
