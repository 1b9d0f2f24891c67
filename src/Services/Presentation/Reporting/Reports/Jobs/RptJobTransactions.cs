/*
 * Holds one transaction line of a job transactions report, flattening job, business event,
 * account, card, category, salesperson, item, address and currency columns into one record.
 * Amounts appear twice, as raw decimals and as IAmount values, and the running balances sit beside
 * them. Nothing here derives one from another: each member keeps whatever was assigned.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
    using System;

    [Serializable]
    public class RptJobTransactions : IRptJobTransactions
    {
        public int JobId { get; set; }

        public string JobIdentifier { get; set; }

        public string JobName { get; set; }

        public int Id { get; set; }

        public int BusEventId { get; set; }

        public int BusEventType { get; set; }

        public int JournalType { get; set; }

        public int? LineNumber { get; set; }

        public int AccountId { get; set; }

        public int? CardId { get; set; }

        public int? UserId { get; set; }

        /// <summary>
        /// A string, while BusEventId is the int key of the same business event, so the two cannot
        /// be compared without a conversion.
        /// </summary>
        public string EventId { get; set; }

        public string Source { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        public string FormattedAccountNumber { get; set; }

        /// <summary>
        /// Debit, Credit and Amount are plain decimals that read as 0 when unset. DebitAmount,
        /// CreditAmount and AmountValue below are separate IAmount references that default to null,
        /// and neither set updates the other.
        /// </summary>
        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public string TheirInvPONo { get; set; }

        public string AccountName { get; set; }

        public string Terms { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryNumber { get; set; }

        public string CategoryName { get; set; }

        public int SalespersonId { get; set; }

        public string Salesperson { get; set; }

        public string Comments { get; set; }

        public string CustomerName { get; set; }

        public string ShipVia { get; set; }

        public string AllocationMemo { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// Shipping address is a single string, while BillingAddress is a structured IRptAddresses
        /// reference, so the two need different handling when rendered.
        /// </summary>
        public string ShippingAddress { get; set; }

        public IRptAddresses BillingAddress { get; set; }

        public int? PaymentDetailsId { get; set; }

        public string Notes { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// BeginningBalance, SubTotalDebit, SubTotalCredit and EndingBalance are not computed here.
        /// For example, 100 + 30 - 10 = 120 only if whoever fills the row sets EndingBalance to
        /// 120.
        /// </summary>
        public decimal BeginningBalance { get; set; }

        public decimal SubTotalDebit { get; set; }

        public decimal SubTotalCredit { get; set; }

        public decimal EndingBalance { get; set; }

        public bool IsConsolidated { get; set; }

        public bool IsBSAccount { get; set; }

        public IAmount AmountValue { get; set; }

        public IAmount DebitAmount { get; set; }

        public IAmount CreditAmount { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }
    }
}
