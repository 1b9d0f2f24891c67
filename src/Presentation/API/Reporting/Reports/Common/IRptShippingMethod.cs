namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A shipping method as a report shows it.
    /// </summary>
    public interface IRptShippingMethod
    {
    }
}
