using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases analysis by supplier, with the supplier custom lists and fields.
    /// </summary>
    public interface IRptSupplierAnalysePurchasesComposite
    {
        IEnumerable<IRptSupplierAnalysePurchases> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomListValue> CustomListValues { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
