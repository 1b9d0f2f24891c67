using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What the purchase print and email lists select: the form, its status and layout, dates, card and number range.
    /// </summary>
    public interface IPurchaseSummaryFilter
    {
        PurchaseOrderFormType FormType { get; set; }

        PurchaseStatusTypes PurchaseStatus { get; set; }

        PurchaseTypes PurchaseType { get; set; }

        int? CardId { get; set; }

        DateTime? PurchasesDatedFrom { get; set; }

        DateTime? PurchasesDatedTo { get; set; }

        string PurchaseNumbersFrom { get; set; }

        string PurchaseNumbersTo { get; set; }

        bool UnprintedOrUnsentOnly { get; set; }
    }
}
