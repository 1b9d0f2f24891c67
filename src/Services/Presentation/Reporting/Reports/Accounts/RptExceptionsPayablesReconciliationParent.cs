/*
 * Holds the summary block of a payables reconciliation exceptions report: the account's identity
 * and beginning balance, the amount outstanding, the linked account balance, an out-of-balance
 * figure and a flag for listing possible causes.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsPayablesReconciliationParent : IRptExceptionsPayablesReconciliationParent, ILookupKey
    {
        public RptExceptionsPayablesReconciliationParent ()
        {
        }

        /// <summary>
        /// These identity members have private setters, so only code inside this class can assign
        /// them.
        /// </summary>
        public int Id { get; private set; }
        public decimal BeginningBalance { get; private set; }
        public string IdNumber { get; private set; }
        public string AccountName { get; private set; }
        public int AccountNumber { get; private set; }
        /// <summary>
        /// The totals from here down are publicly settable and nullable, so each may be absent.
        /// </summary>
        public decimal? TotalAmountOutstanding { get; set; }
        public decimal? LinkedPayablesAccountBalance { get; set; }
        public decimal? OutOfBalanceAmount { get; set; }
        public decimal? Total { get; set; }
        public decimal? Difference { get; set; }
        public bool HasPossibleCausesOfException { get; set; }
    }
}
