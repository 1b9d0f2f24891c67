/*
 * Describes an item's stock at one location, holding both QuantityOnHand and LocationOnHand as
 * doubles. The location is given by LocationId, LocationIdentifier and LocationName.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item's quantity on hand at one location.
    /// </summary>
    public interface IRptItemsLocationSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        int ItemId { get; }

        double QuantityOnHand { get; }

        string LocationIdentifier { get; }

        string LocationName { get; }

        int LocationId { get; }

        double LocationOnHand { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        bool IsActive { get; }
    }
}
