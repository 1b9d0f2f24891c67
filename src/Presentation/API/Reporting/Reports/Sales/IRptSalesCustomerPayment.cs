namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A customer payment as the sales reports show it.
    /// </summary>
    public interface IRptSalesCustomerPayment
    {
    }
}
