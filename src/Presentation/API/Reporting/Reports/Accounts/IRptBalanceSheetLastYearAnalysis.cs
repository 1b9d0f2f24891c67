using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its closing balance at the report date and a year earlier.
    /// </summary>
    public interface IRptBalanceSheetLastYearAnalysis
    {
        int AcctId { get; }

        string Name { get; }

        string DisplayID { get; }

        /// <summary>The record key of the parent (header) account; null at the top.</summary>
        int? ParentAcctId { get; }

        bool IsHeader { get; }

        int Indenting { get; }

        int Level { get; }

        int? Position { get; }

        string SortBy { get; }

        IAmount ThisYearBalance { get; }

        IAmount LastYearBalance { get; }
    }
}
