namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of a customer as the sales reports by customer show it.
    /// </summary>
    public interface IRptGISCustomer
    {
    }
}
