using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the profit and loss with its balance for the period; a header carries the
    /// sum of the accounts under it.
    /// </summary>
    public interface IRptProfitAndLossAccrual
    {
        int Id { get; }

        Guid? Uid { get; }

        string Identifier { get; }

        string AccountName { get; }

        int AccountType { get; }

        int SubAccountType { get; }

        /// <summary>The depth of the account in the chart (1 for the top headers).</summary>
        int Level { get; }

        bool IsHeader { get; }

        bool IsVisible { get; }

        int? ParentId { get; }

        bool ReportSubtotal { get; }

        /// <summary>True for the income accounts, whose balance is on the credit side.</summary>
        bool IsCredit { get; }

        decimal Balance { get; }
    }
}
