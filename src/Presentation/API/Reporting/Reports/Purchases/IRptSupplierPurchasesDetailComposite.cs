using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases detail by supplier, with the supplier and employee custom lists and fields.
    /// </summary>
    public interface IRptSupplierPurchasesDetailComposite
    {
        IEnumerable<IRptSupplierPurchaseDetail> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomListValue> CustomListValues { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
