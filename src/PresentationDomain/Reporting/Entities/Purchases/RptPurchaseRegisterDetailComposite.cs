/*
 * Bundles the purchases register detail rows with the custom lists, list values and custom fields
 * a report shows beside them. Each sequence is set on its own, and nothing here links them or
 * checks them against each other.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases
{
    /// <summary>
    /// The purchases register detail, with the supplier custom lists and fields.
    /// </summary>
    [Serializable]
    public class RptPurchaseRegisterDetailComposite : IRptPurchaseRegisterDetailComposite
    {
        public IEnumerable<IRptSupplierPurchaseDetail> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomListValue> CustomListValues { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
