namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A bank account of the online banking service.
    /// </summary>
    public interface IRptMPowerBankAccount
    {
    }
}
