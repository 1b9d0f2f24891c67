namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A statement line of an online banking account.
    /// </summary>
    public interface IRptMPowerBankStatements
    {
    }
}
