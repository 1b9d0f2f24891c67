/*
 * Gives the item shape that other inventory rows nest through their Item or ItemSummary property.
 * Its four account ids and QuantityOnHand are nullable, and it holds three custom lists and three
 * custom fields as strings.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item as a report shows it.
    /// </summary>
    public interface IRptItemSummary
    {

        int Id { get; }

        string ItemNumber { get; }

        string Name { get; }

        string Description { get; }

        bool IsActive { get; }

        int? IncomeAccountId { get; }

        int? AssetAccountId { get; }

        int? CostOfSalesAccountId { get; }

        int? ExpenseAccountId { get; }

        double? QuantityOnHand { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }
    }
}
