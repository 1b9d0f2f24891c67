namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A transaction of an online banking account.
    /// </summary>
    public interface IRptMPowerTransactionEnquiry
    {
    }
}
