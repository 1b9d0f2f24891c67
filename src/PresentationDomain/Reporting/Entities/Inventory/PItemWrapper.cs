using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory
{
    /// <summary>
    /// The columns of an item that the reports read, copied off the entity so that no context
    /// stays attached.
    /// </summary>
    [Serializable]
    public class PItemWrapper
    {
        public int RecordID { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemDescription { get; set; }

        public bool IsInactive { get; set; }

        public int? IncomeAccountId { get; set; }

        public int? CostOfSalesAccountId { get; set; }

        public int? AssetAccountId { get; set; }

        public int? ExpenseAccountId { get; set; }

        /// <summary>Null when not asked for or when the item is not inventoried.</summary>
        public double? QuantityOnHand { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }
    }
}
