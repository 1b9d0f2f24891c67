using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory
{
    /// <summary>
    /// The stock alert of the to-do list with the custom lists, list values and fields of items.
    /// </summary>
    [Serializable]
    public class RptToDoListStockAlertComposite : IRptToDoListStockAlertComposite
    {
        public IEnumerable<IRptToDoListStockAlert> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomListValue> CustomListValues { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
