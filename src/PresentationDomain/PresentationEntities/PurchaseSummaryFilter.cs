using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What the purchase print and email lists select; empty until the caller fills it in.
    /// </summary>
    public class PurchaseSummaryFilter : IPurchaseSummaryFilter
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
    }
}
