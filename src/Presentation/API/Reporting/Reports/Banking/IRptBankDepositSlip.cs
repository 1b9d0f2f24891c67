namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A payment line of a bank deposit, as the deposit slip report prints it.
    /// </summary>
    public interface IRptBankDepositSlip
    {
    }
}
