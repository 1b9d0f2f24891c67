namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A line of the bank register report: a transaction posted to a bank account.
    /// </summary>
    public interface IRptBankRegister
    {
    }
}
