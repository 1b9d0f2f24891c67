/*
 * Holds one row of a deposit exceptions report: the business event, its order number, card, memo
 * and the transaction's amount beside its deposit.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsDepositTransactions : IRptExceptionsDepositTransactions, ILookupKey
    {
        public int Id { get; set; }
        public int BusinessEventId { get; set; }
        public DateTime DateOccured { get; set; }
        public string OrderNo { get; set; }
        public string Source { get; set; }
        public string CardName { get; set; }
        /// <summary>
        /// Amount and Deposit are independent settable values; neither is computed from the other
        /// here.
        /// </summary>
        public decimal Amount { get; set; }
        public decimal Deposit { get; set; }
        public string Memo { get; set; }
        public string InvPONo { get; set; }
    }
}
