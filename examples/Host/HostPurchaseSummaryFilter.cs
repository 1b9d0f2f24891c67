using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;

namespace Host
{
    /// <summary>
    /// The purchase print and email filter, given on the command line as "Name=value;..." (for
    /// example "FormType=PurchaseItemOrder;PurchaseStatus=Unfilled;PurchaseType=Other").
    /// </summary>
    public class HostPurchaseSummaryFilter : IPurchaseSummaryFilter
    {
        public PurchaseOrderFormType FormType { get; set; }

        public PurchaseStatusTypes PurchaseStatus { get; set; }

        public PurchaseTypes PurchaseType { get; set; }

        public int? CardId { get; set; }

        public DateTime? PurchasesDatedFrom { get; set; }

        public DateTime? PurchasesDatedTo { get; set; }

        public string PurchaseNumbersFrom { get; set; }

        public string PurchaseNumbersTo { get; set; }

        public bool UnprintedOrUnsentOnly { get; set; }

        public static HostPurchaseSummaryFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostPurchaseSummaryFilter(), value);
        }
    }
}
