namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A line of a sale of a customer as the sales detail reports show it.
    /// </summary>
    public interface IRptCustomerSaleDetail
    {
    }
}
