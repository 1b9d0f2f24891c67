using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What the sale print and email lists select: the form, its status and layout, dates, card and number range.
    /// </summary>
    public interface IInvoiceSummaryFilter
    {
        InvoiceFormType FormType { get; set; }

        SaleStatus SaleStatus { get; set; }

        SaleType SaleType { get; set; }

        int? CardId { get; set; }

        DateTime? SalesDatedFrom { get; set; }

        DateTime? SalesDatedTo { get; set; }

        string InvoiceNumbersFrom { get; set; }

        string InvoiceNumbersTo { get; set; }

        bool UnprintedOrUnsentOnly { get; set; }
    }
}
