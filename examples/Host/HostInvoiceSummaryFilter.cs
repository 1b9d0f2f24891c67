/*
 * Holds the sale filter in settable properties so HostFilterText can set each named one by
 * reflection. A property left out of the text keeps its default: enums their zero member, CardId
 * and dates null, and UnprintedOrUnsentOnly false.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace Host
{
    /// <summary>
    /// The sale print and email filter, given on the command line as "Name=value;..." (for example
    /// "FormType=Invoice;SaleStatus=Open;SaleType=ItemsOnly;UnprintedOrUnsentOnly=true").
    /// </summary>
    public class HostInvoiceSummaryFilter : IInvoiceSummaryFilter
    {
        public InvoiceFormType FormType { get; set; }

        public SaleStatus SaleStatus { get; set; }

        public SaleType SaleType { get; set; }

        public int? CardId { get; set; }

        public DateTime? SalesDatedFrom { get; set; }

        public DateTime? SalesDatedTo { get; set; }

        /// <summary>
        /// Invoice number bounds stay text, so a value such as 00012 keeps its leading zeros.
        /// </summary>
        public string InvoiceNumbersFrom { get; set; }

        public string InvoiceNumbersTo { get; set; }

        public bool UnprintedOrUnsentOnly { get; set; }

        /// <summary>
        /// Names are matched case-sensitively by GetProperty; an unknown name throws
        /// ArgumentException.
        /// </summary>
        public static HostInvoiceSummaryFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostInvoiceSummaryFilter(), value);
        }
    }
}
