using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item below its restocking level on the to-do list, with its stock and its supplier's contact and terms.
    /// </summary>
    public interface IRptToDoListStockAlert
    {
        int Id { get; }

        IRptItemSummary ItemSummary { get; }

        double OnHand { get; }

        decimal OnOrder { get; }

        decimal Committed { get; }

        string SupplierName { get; }

        string Notes { get; }

        IRptAddresses Address { get; }

        string Terms { get; }
    }
}
