using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale as an invoice pick list shows it; Id is the sale.
    /// </summary>
    public interface IInvoiceLookup : ILookupKey
    {
        string InvoiceNumber { get; }

        string CustomerPONumber { get; }

        int? CardId { get; }

        DateTime DateOccurred { get; }

        decimal TotalAmount { get; }

        decimal BalanceDue { get; }

        /// <summary>The order that the sale was made from, if any.</summary>
        int? SaleOrderId { get; }

        byte[] ChangeCtr { get; }
    }
}
