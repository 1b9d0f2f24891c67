namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of a customer as the sales summary reports show it.
    /// </summary>
    public interface IRptCustomerSaleSummary
    {
    }
}
