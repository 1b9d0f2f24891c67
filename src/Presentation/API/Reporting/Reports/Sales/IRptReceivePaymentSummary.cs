namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A customer payment as a short summary report shows it.
    /// </summary>
    public interface IRptReceivePaymentSummary
    {
    }
}
