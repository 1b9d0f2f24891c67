using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    /// <summary>
    /// A line of a bill, order or quote of a supplier as the purchases detail and the purchases
    /// register detail show it.
    /// </summary>
    [Serializable]
    public class RptSupplierPurchaseDetail : IRptSupplierPurchaseDetail
    {
        /// <summary>The line record.</summary>
        public int Id { get; set; }

        /// <summary>The bill, order or quote record.</summary>
        public int PurchaseId { get; set; }

        public string PurchaseNo { get; set; }

        public DateTime DateOccurred { get; set; }

        public int CardId { get; set; }

        public IRptCardSummary Card { get; set; }

        public PurchaseReportStatus Status { get; set; }

        public int LineNumber { get; set; }

        public string Description { get; set; }

        public string ItemNumber { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? UnitPrice { get; set; }

        /// <summary>The amount without tax.</summary>
        public decimal Amount { get; set; }

        public decimal? AmountForeign { get; set; }

        public int? ForeignCurrencyId { get; set; }
    }
}
