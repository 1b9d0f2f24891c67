using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One movement of an item in the item register, with the quantity and value on hand after it.
    /// </summary>
    public class ItemRegisterSummary : IItemRegisterSummary
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public DateTime TransactionDate { get; set; }

        public string TransactionIdentifier { get; set; }

        public string SourceJournal { get; set; }

        public InventorySourceType? SourceType { get; set; }

        public int? BusinessEventId { get; set; }

        public string Memo { get; set; }

        public double Quantity { get; set; }

        public decimal UnitAmount { get; set; }

        public decimal Amount { get; set; }

        public double QuantityOnHand { get; set; }

        public decimal ValueOnHand { get; set; }
    }
}
