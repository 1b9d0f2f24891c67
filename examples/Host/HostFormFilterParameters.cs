using System;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;

namespace Host
{
    /// <summary>
    /// The records a form is printed for, given on the command line as "ids" or "FormType:ids"
    /// (ids separated by commas, for example "SaleOrder:3,4" or "PurchaseItemOrder:5"); the form type
    /// is Invoice, or for purchase forms PurchaseItemInvoice, by default.
    /// </summary>
    public class HostFormFilterParameters : IFormFilterParameters
    {
        public int[] FormIds { get; set; } = new int[0];

        public InvoiceFormType InvoiceFormType { get; set; }

        public PurchaseOrderFormType PurchaseOrderFormType { get; set; }

        public static HostFormFilterParameters Parse(string value)
        {
            var parts = value.Split(':');
            var ids = parts[parts.Length - 1];
            var purchaseOrderFormType = PurchaseOrderFormType.PurchaseItemInvoice;
            var isPurchaseForm = parts.Length > 1 && Enum.TryParse(parts[0], true, out purchaseOrderFormType);
            return new HostFormFilterParameters
            {
                InvoiceFormType = parts.Length > 1 && !isPurchaseForm ? (InvoiceFormType)Enum.Parse(typeof(InvoiceFormType), parts[0], true) : InvoiceFormType.Invoice,
                PurchaseOrderFormType = isPurchaseForm ? purchaseOrderFormType : PurchaseOrderFormType.PurchaseItemInvoice,
                FormIds = ids.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToArray()
            };
        }
    }
}
