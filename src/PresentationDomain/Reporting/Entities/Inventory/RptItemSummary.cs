using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory
{
    /// <summary>
    /// An item as the inventory reports show it, with its first three custom lists and fields.
    /// </summary>
    [Serializable]
    public class RptItemSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string Name { get; set; }

        public bool IsActive { get; set; }

        public string Description { get; set; }

        public int? IncomeAccountId { get; set; }

        public int? AssetAccountId { get; set; }

        public int? CostOfSalesAccountId { get; set; }

        public int? ExpenseAccountId { get; set; }

        /// <summary>Null for an item that is not inventoried.</summary>
        public double? QuantityOnHand { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }
    }
}
