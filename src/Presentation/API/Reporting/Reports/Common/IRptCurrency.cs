namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A currency as a report shows it.
    /// </summary>
    public interface IRptCurrency
    {
        /// <summary>The currency record; 0 for the local currency.</summary>
        int Id { get; }

        string Code { get; }

        string Description { get; }

        decimal ExchangeRate { get; }
    }
}
