using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One movement of an item in the item register, with the quantity and value on hand after it.
    /// </summary>
    public interface IItemRegisterSummary
    {
        int Id { get; }

        int ItemId { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        DateTime TransactionDate { get; }

        string TransactionIdentifier { get; }

        string SourceJournal { get; }

        InventorySourceType? SourceType { get; }

        int? BusinessEventId { get; }

        string Memo { get; }

        double Quantity { get; }

        decimal UnitAmount { get; }

        decimal Amount { get; }

        double QuantityOnHand { get; }

        decimal ValueOnHand { get; }
    }
}
