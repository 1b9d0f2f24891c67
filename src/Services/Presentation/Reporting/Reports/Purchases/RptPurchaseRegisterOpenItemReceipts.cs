using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    /// <summary>
    /// Items received against a purchase order that is still open (not yet billed in full).
    /// </summary>
    [Serializable]
    public class RptPurchaseRegisterOpenItemReceipts : IRptPurchaseRegisterOpenItemReceipts
    {
        /// <summary>The receive-items record.</summary>
        public int Id { get; set; }

        public string ReceiptNo { get; set; }

        public DateTime DateOccurred { get; set; }

        public int OrderId { get; set; }

        public string OrderNo { get; set; }

        public int CardId { get; set; }

        public IRptCardSummary Card { get; set; }

        public string Memo { get; set; }

        /// <summary>The value of the items received, without tax.</summary>
        public decimal Amount { get; set; }
    }
}
