using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    /// <summary>
    /// A bill, order or quote of a supplier as the purchases summary shows it. The decimal
    /// amounts are local; TotalAmountValue carries the total in the purchase's currency too.
    /// </summary>
    [Serializable]
    public class RptSupplierPurchasesSummary : IRptSupplierPurchasesSummary
    {
        /// <summary>The bill, order or quote record.</summary>
        public int Id { get; set; }

        public int CardId { get; set; }

        public IRptCardSummary Card { get; set; }

        public string PurchaseNo { get; set; }

        public string SupplierInvNo { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        /// <summary>Bill, Order or Quote, and for a bill Open or Closed.</summary>
        public PurchaseReportStatus Status { get; set; }

        public string Memo { get; set; }

        /// <summary>The amount without tax.</summary>
        public decimal PurchaseAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal AppliedAmount { get; set; }

        public decimal BalanceDue { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IAmount TotalAmountValue { get; set; }
    }
}
