namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A currency in a report: its code, name and exchange rate.
    /// </summary>
    public interface IRptCurrency
    {
        int Id { get; }

        string Code { get; }

        string Description { get; }

        decimal ExchangeRate { get; }
    }
}
