using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the general ledger summary: its balance at the start of the range, the
    /// debits and credits in it, and its balance at the end.
    /// </summary>
    public interface IRptGeneralLedgerSummary
    {
        int Id { get; }

        string Identifier { get; }

        string AccountName { get; }

        AccountType AccountType { get; }

        bool IsHeader { get; }

        int Level { get; }

        int? ParentId { get; }

        decimal BeginningBalance { get; }

        decimal Debit { get; }

        decimal Credit { get; }

        decimal NetActivity { get; }

        decimal EndingBalance { get; }
    }
}
