/*
 * Holds the summary block of a receivables reconciliation exceptions report: the account's
 * identity, its beginning balance, IAmount totals for the outstanding amount, the linked balance,
 * the out-of-balance figure, and a flag for possible causes.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsReceivablesReconciliationParent : IRptExceptionsReceivablesReconciliationParent, ILookupKey
    {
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
        /// Each IAmount member starts null and must be assigned by the caller.
        /// </summary>
        public IAmount TotalAmountOutstanding { get; set; }
        public IAmount LinkedReceivablesAccountBalance { get; set; }
        public IAmount OutOfBalanceAmount { get; set; }
        public IAmount Total { get; set; }
        public IAmount Difference { get; set; }
        public bool HasPossibleCausesOfException { get; set; }
    }
}
