using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A purchase as the print list shows it.
    /// </summary>
    public class PrintPurchasesSummary : IPrintPurchasesSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string PurchaseNumber { get; set; }

        public string SupplierName { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal Amount { get; set; }

        /// <summary>The purchase number, by which a number range selects.</summary>
        public string EventIdentifier => PurchaseNumber;
    }
}
