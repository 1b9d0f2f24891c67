namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// A bank account that part of a pay goes to.
    /// </summary>
    public interface IFrmBankAccount
    {
        string BSBNumber { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        decimal? Amount { get; }

        AllocationType Type { get; }
    }
}
