using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// The stock alert of the to-do list with the custom lists, list values and fields of items.
    /// </summary>
    public interface IRptToDoListStockAlertComposite
    {
        IEnumerable<IRptToDoListStockAlert> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomListValue> CustomListValues { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
