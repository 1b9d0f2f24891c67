namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// Whether the account export's balances take the entries of period 13.
    /// </summary>
    public enum ThirteenPeriodOptions
    {
        /// <summary>Period 13 left out.</summary>
        None = 0,

        IncludeThirteenthPeriod = 1,

        OnlyThirteenthPeriod = 2
    }
}
