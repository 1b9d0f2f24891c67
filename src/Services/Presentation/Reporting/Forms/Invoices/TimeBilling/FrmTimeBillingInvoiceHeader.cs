/*
 * Extends the shared invoice header with a sequence of time-billing lines;
 * FrmPrePrintedTimeBillingLine is one type that fits its element interface.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling
{
    [Serializable]
    public class FrmTimeBillingInvoiceHeader : FrmInvoiceHeader, IFrmTimeBillingInvoiceHeader
    {
        public IEnumerable<IFrmTimeBillingInvoiceLines> TimeBillingInvoiceLines { get; set; }
    }
}
