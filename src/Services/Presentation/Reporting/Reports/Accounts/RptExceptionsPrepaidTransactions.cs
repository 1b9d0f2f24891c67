/*
 * Holds one row of a prepaid transactions exceptions report. The amount is fixed at construction
 * by wrapping a decimal in AmountValue. All other fields, including the paid figure and currency,
 * are plain settable properties.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsPrepaidTransactions : IRptExceptionsPrepaidTransactions, ILookupKey
    {
        /// <summary>
        /// No parameterless constructor exists, so every row needs an amount, for example new
        /// RptExceptionsPrepaidTransactions(100m).
        /// </summary>
        public RptExceptionsPrepaidTransactions(decimal amount)
        {
            _amount = new AmountValue(amount);
        }
        /// <summary>
        /// Readonly, so the wrapped amount cannot be replaced after construction.
        /// </summary>
        private readonly IAmount _amount;
        public int Id { get; set; }
        public int BusEventId { get; set; }
        public DateTime DateOccured { get; set; }
        public string InvPONo { get; set; }
        public string Source { get; set; }
        public string CardName { get; set; }
        /// <summary>
        /// Get-only, so it is never null and changes only by building a new row.
        /// </summary>
        public IAmount Amount { get { return _amount; } }

        /// <summary>
        /// A plain decimal set apart from Amount; nothing relates the two here.
        /// </summary>
        public decimal Paid { get; set; }
        public string Memo { get; set; }
        public string TheirInvPONo { get; set; }
        public int WindowId { get; set; }
        public IRptCurrency Currency { get; set; }
    }
}
