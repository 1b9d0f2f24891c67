using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales
{
    /// <summary>
    /// The customer payments that closed invoices, with the customer custom lists and fields.
    /// </summary>
    [Serializable]
    public class RptCustomerPaymentClosedInvoicesComposite : IRptCustomerPaymentClosedInvoicesComposite
    {
        public IEnumerable<IRptSalesCustomerPayment> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomListValue> CustomListValues { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
