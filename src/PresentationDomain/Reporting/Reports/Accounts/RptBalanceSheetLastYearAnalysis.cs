/*
 * Holds one balance sheet account with its balance this year and last year as AmountValue. The
 * interface sees each balance as IAmount, and it sees the parent as a nullable id that is read
 * through ParentAccount.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its closing balance at the report date and a year earlier.
    /// </summary>
    [Serializable]
    public class RptBalanceSheetLastYearAnalysis : IRptBalanceSheetLastYearAnalysis
    {
        public int AcctId { get; set; }

        public string Name { get; set; }

        public string DisplayID { get; set; }

        public ParentAccount ParentAccount { get; set; }

        /// <summary>
        /// Null when ParentAccount itself is null or when its AcctId is null, so callers of the
        /// interface never need to check ParentAccount.
        /// </summary>
        int? IRptBalanceSheetLastYearAnalysis.ParentAcctId => ParentAccount?.AcctId;

        public bool IsHeader { get; set; }

        public int Indenting { get; set; }

        public int Level { get; set; }

        public int? Position { get; set; }

        public string SortBy { get; set; }

        public AmountValue ThisYearBalance { get; set; }

        /// <summary>
        /// The interface returns the same AmountValue object as IAmount, so the public property and
        /// the interface never disagree.
        /// </summary>
        IAmount IRptBalanceSheetLastYearAnalysis.ThisYearBalance => ThisYearBalance;

        public AmountValue LastYearBalance { get; set; }

        IAmount IRptBalanceSheetLastYearAnalysis.LastYearBalance => LastYearBalance;
    }
}
