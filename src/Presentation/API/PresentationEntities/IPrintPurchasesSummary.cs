using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A purchase (bill, order or quote) as the print list shows it; its identifier is the purchase number.
    /// </summary>
    public interface IPrintPurchasesSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        int CardId { get; }

        string PurchaseNumber { get; }

        string SupplierName { get; }

        DateTime DateOccurred { get; }

        decimal Amount { get; }
    }
}
