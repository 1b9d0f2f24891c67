/*
 * Adds no members and only ties the common purchase order line to the service line interface.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmServicePurchaseOrderLine : FrmPurchaseOrderLine, IFrmServicePurchaseOrderLine
    {
    }
}
