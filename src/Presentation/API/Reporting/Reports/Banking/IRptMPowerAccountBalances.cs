namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A balance of an online banking account.
    /// </summary>
    public interface IRptMPowerAccountBalances
    {
    }
}
