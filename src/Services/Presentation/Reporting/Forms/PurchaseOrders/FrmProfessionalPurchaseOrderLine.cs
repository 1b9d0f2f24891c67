/*
 * The common purchase order line plus one nullable reference date, with no other behaviour added.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmProfessionalPurchaseOrderLine : FrmPurchaseOrderLine, IFrmProfessionalPurchaseOrderLine
    {
        public DateTime? RefDate { get; set; }
    }
}
