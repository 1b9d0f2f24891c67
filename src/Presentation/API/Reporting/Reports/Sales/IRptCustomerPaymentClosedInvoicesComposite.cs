using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The customer payments that closed invoices, with the customer custom lists and fields.
    /// </summary>
    public interface IRptCustomerPaymentClosedInvoicesComposite
    {
        IEnumerable<IRptSalesCustomerPayment> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomListValue> CustomListValues { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
