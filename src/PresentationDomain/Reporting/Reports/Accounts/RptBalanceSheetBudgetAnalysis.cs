using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its balance and budgeted balance as at the report date.
    /// </summary>
    [Serializable]
    public class RptBalanceSheetBudgetAnalysis : RptAccountSummary, IRptBalanceSheetBudgetAnalysis
    {
        public decimal Balance { get; set; }

        public decimal Budgeted { get; set; }
    }
}
