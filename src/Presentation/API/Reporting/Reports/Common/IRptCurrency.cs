namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// The currency of a report line.
    /// </summary>
    public interface IRptCurrency
    {
    }
}
