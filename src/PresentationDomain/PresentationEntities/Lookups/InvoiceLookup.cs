using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A sale as an invoice pick list shows it; Id is the sale.
    /// </summary>
    public class InvoiceLookup : IInvoiceLookup
    {
        public int Id { get; set; }

        public string InvoiceNumber { get; set; }

        public string CustomerPONumber { get; set; }

        public int? CardId { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal BalanceDue { get; set; }

        public int? SaleOrderId { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
