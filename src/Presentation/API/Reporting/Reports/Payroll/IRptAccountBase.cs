using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An account as a payroll journal line shows it.
    /// </summary>
    public interface IRptAccountBase
    {
        string Identifier { get; }

        string AccountName { get; }

        AccountType AccountType { get; }

        bool IsCredit { get; }

        string FormattedAccountNumber { get; }
    }
}
