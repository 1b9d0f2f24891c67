using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory
{
    /// <summary>
    /// An item below its restocking level on the to-do list, with its stock and its supplier's contact and terms.
    /// </summary>
    [Serializable]
    public class RptToDoListStockAlert : IRptToDoListStockAlert
    {
        public int Id { get; set; }

        public IRptItemSummary ItemSummary { get; set; }

        public double OnHand { get; set; }

        public decimal OnOrder { get; set; }

        public decimal Committed { get; set; }

        public string SupplierName { get; set; }

        public string Notes { get; set; }

        public IRptAddresses Address { get; set; }

        public string Terms { get; set; }
    }
}
