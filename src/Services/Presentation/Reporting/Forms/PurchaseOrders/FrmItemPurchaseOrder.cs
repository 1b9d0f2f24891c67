/*
 * Extends the purchase order header with COD and Prepaid text and with two sequences of the same
 * line interface, PurchaseOrderLines and PurchaseOrderHybridLines, which are assigned
 * independently.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmItemPurchaseOrder : FrmPurchaseOrderHeader, IFrmItemPurchaseOrder
    {
        public string COD { get; set; }
        public string Prepaid { get; set; }
        public IEnumerable<IFrmItemPurchaseOrderLine> PurchaseOrderLines { get; set; }
        public IEnumerable<IFrmItemPurchaseOrderLine> PurchaseOrderHybridLines { get; set; }
    }
}
