/*
 * Extends the shared invoice header with a sequence of service invoice lines, inheriting every
 * header field and the IUidable view.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service
{
    [Serializable]
    public class FrmServiceInvoiceHeader : FrmInvoiceHeader, IFrmServiceInvoiceHeader
    {
        public IEnumerable<IFrmServiceInvoiceLines> ServiceInvoiceLines { get; set; }
    }
}
