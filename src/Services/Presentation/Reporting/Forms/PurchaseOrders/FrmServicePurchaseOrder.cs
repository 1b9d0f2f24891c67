/*
 * Adds a sequence of service lines to the shared purchase order header;
 * FrmServicePurchaseOrderLine implements its element interface.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmServicePurchaseOrder : FrmPurchaseOrderHeader, IFrmServicePurchaseOrder
    {
        public IEnumerable<IFrmServicePurchaseOrderLine> PurchaseOrderLines { get; set; }
    }
}
