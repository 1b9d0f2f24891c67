/*
 * Holds the summary block of an inventory value reconciliation exceptions report: expected, actual
 * and inventory balances, the out-of-balance amount, a total, a difference, the end date and
 * headings.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsInventoryValueReconciliationParent : IRptExceptionsInventoryValueReconciliationParent, ILookupKey
    {
        /// <summary>
        /// Explicit empty constructor, so every amount starts null and EndDate starts at
        /// DateTime.MinValue.
        /// </summary>
        public RptExceptionsInventoryValueReconciliationParent()
        {
        }

        public string AccountHeader { get; set; }
        public decimal? ExpectedAccountBalanceAmount { get; set; }
        public decimal? ActualAccountBalanceAmount { get; set; }
        public decimal? InventoryValueAmount { get; set; }
        public decimal? AccountBalanceAmount { get; set; }
        public decimal? OutOfBalanceAmount { get; set; }
        public decimal? Total { get; set; }
        public decimal? Difference { get; set; }
        public DateTime EndDate { get; set; }
        public string PossibleExceptionsHeader { get; set; }
        /// <summary>
        /// The private setter means only code inside this class can assign Id; outside callers read
        /// it only.
        /// </summary>
        public int Id { get; private set; }
    }
}
