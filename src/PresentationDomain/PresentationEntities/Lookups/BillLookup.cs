using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A purchase as a bill pick list shows it; Id is the purchase.
    /// </summary>
    public class BillLookup : IBillLookup
    {
        public int Id { get; set; }

        public string PurchaseNumber { get; set; }

        public string SupplierInvoiceNumber { get; set; }

        public int? CardId { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal BalanceDue { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
