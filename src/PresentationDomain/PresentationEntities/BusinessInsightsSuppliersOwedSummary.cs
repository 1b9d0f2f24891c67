using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A row of the suppliers-owed query (a keyless query type of the presentation context).
    /// </summary>
    public class BusinessInsightsSuppliersOwedSummary : IBusinessInsightsSuppliersOwedSummary
    {
        public int SupplierDataRecordId { get; set; }

        public string SupplierName { get; set; }

        public string InvoiceNumber { get; set; }

        public decimal CachedAmount { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime DueDate { get; set; }

        public decimal Balance { get; set; }

        public int OverdueDays { get; set; }
    }
}
