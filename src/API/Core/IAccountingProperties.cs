namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The fiscal calendar of a company file: the last month of its fiscal year and the current fiscal year.
    /// </summary>
    public interface IAccountingProperties
    {
        int LastFiscalMonth { get; }

        int CurrentFiscalYear { get; }
    }
}
