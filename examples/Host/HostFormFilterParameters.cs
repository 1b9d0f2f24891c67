using System;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;

namespace Host
{
    /// <summary>
    /// The records a form is printed for, given on the command line as "ids" or "FormType:ids"
    /// (ids separated by commas, for example "SaleOrder:3,4"); the form type is Invoice by default.
    /// </summary>
    public class HostFormFilterParameters : IFormFilterParameters
    {
        public int[] FormIds { get; set; } = new int[0];

        public InvoiceFormType InvoiceFormType { get; set; }

        public static HostFormFilterParameters Parse(string value)
        {
            var parts = value.Split(':');
            var ids = parts[parts.Length - 1];
            return new HostFormFilterParameters
            {
                InvoiceFormType = parts.Length > 1 ? (InvoiceFormType)Enum.Parse(typeof(InvoiceFormType), parts[0], true) : InvoiceFormType.Invoice,
                FormIds = ids.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToArray()
            };
        }
    }
}
