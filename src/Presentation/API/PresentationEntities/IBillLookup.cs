using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A purchase as a bill pick list shows it; Id is the purchase.
    /// </summary>
    public interface IBillLookup : ILookupKey
    {
        string PurchaseNumber { get; }

        string SupplierInvoiceNumber { get; }

        int? CardId { get; }

        DateTime DateOccurred { get; }

        decimal TotalAmount { get; }

        decimal BalanceDue { get; }

        byte[] ChangeCtr { get; }
    }
}
