using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases
{
    /// <summary>
    /// The purchases detail by supplier, with the supplier and employee custom lists and fields.
    /// </summary>
    [Serializable]
    public class RptSupplierPurchasesDetailComposite : IRptSupplierPurchasesDetailComposite
    {
        public IEnumerable<IRptSupplierPurchaseDetail> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomListValue> CustomListValues { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
