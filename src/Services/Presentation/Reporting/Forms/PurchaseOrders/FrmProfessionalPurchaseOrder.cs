/*
 * Adds a sequence of professional lines to the shared purchase order header;
 * FrmProfessionalPurchaseOrderLine implements its element interface.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmProfessionalPurchaseOrder : FrmPurchaseOrderHeader, IFrmProfessionalPurchaseOrder
    {
        public IEnumerable<IFrmProfessionalPurchaseOrderLine> PurchaseOrderLines { get; set; }
    }
}
