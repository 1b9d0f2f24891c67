using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales register detail, with the customer custom lists and fields.
    /// </summary>
    public interface IRptSalesRegisterDetailComposite
    {
        IEnumerable<IRptCustomerSaleDetail> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomListValue> CustomListValues { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
