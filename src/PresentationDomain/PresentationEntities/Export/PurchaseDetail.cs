/*
 * Holds one line of a purchase for export: number, status, layout, date, supplier, line account
 * and amount, cached totals, applied amount and tags.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One line of a bill, purchase order or quote as the export writes it.
    /// </summary>
    public class PurchaseDetail : IPurchaseDetail
    {
        public string PurchaseNumber { get; set; }

        public string PurchaseStatus { get; set; }

        public int PurchaseLayout { get; set; }

        public DateTime DateOccurred { get; set; }

        public string SupplierName { get; set; }

        public string SupplierInvoiceNumber { get; set; }

        public string Description { get; set; }

        public string AccountId { get; set; }

        public decimal Amount { get; set; }

        public string JobId { get; set; }

        /// <summary>
        /// Cached amount and cached tax are stored as given and are not recomputed from the line
        /// amount here.
        /// </summary>
        public decimal CachedAmount { get; set; }

        public decimal CachedTaxAmount { get; set; }

        /// <summary>
        /// AppliedAmount is stored independently, and no balance due is derived in this class.
        /// </summary>
        public decimal AppliedAmount { get; set; }

        /// <summary>
        /// The list is not initialised here, so it is null until set.
        /// </summary>
        public List<string> TagsList { get; set; }
    }
}
