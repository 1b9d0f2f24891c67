/*
 * Puts the purchase's number, status, layout, date and supplier beside the line's description,
 * account, job and amount, with cached and applied totals as decimals.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One line of a bill, purchase order or quote as the export writes it.
    /// </summary>
    public interface IPurchaseDetail
    {
        string PurchaseNumber { get; set; }

        string PurchaseStatus { get; set; }

        /// <summary>
        /// An int, while PurchaseStatus is text.
        /// </summary>
        int PurchaseLayout { get; set; }

        DateTime DateOccurred { get; set; }

        string SupplierName { get; set; }

        string SupplierInvoiceNumber { get; set; }

        string Description { get; set; }

        string AccountId { get; set; }

        decimal Amount { get; set; }

        string JobId { get; set; }

        decimal CachedAmount { get; set; }

        decimal CachedTaxAmount { get; set; }

        decimal AppliedAmount { get; set; }

        /// <summary>
        /// A settable List&lt;string&gt; of tags.
        /// </summary>
        List<string> TagsList { get; set; }
    }
}
