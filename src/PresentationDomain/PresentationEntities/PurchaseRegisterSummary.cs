using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A purchase as the purchases register lists it. Two summaries are equal when they are the
    /// same kind of purchase with the same record id.
    /// </summary>
    public class PurchaseRegisterSummary : IPurchaseRegisterSummary
    {
        public PurchaseRegisterSummary(decimal amount, decimal? amountForeign)
        {
            Amount = amount;
            AmountForeign = amountForeign;
        }

        public int Id { get; set; }

        public Guid? Uid { get; set; }

        public string EventId { get; set; }

        public DateTime DateOccurred { get; set; }

        /// <summary>The total with tax.</summary>
        public decimal Amount { get; private set; }

        /// <summary>The total with tax in the purchase's currency.</summary>
        public decimal? AmountForeign { get; private set; }

        public decimal AppliedAmount { get; set; }

        public decimal BalanceDue { get; set; }

        public DateTime? DateClosed { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int? CardId { get; set; }

        public string SupplierName { get; set; }

        /// <summary>The supplier's own number for the purchase.</summary>
        public string CustomerPurchaseOrderIdentifier { get; set; }

        public string Memo { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public PurchaseRegisterType PurchaseType { get; set; }

        public PurchaseRegisterStatus Status { get; set; }

        public override bool Equals(object obj)
        {
            return obj is PurchaseRegisterSummary other && other.PurchaseType == PurchaseType && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(PurchaseType, Id);
        }
    }
}
