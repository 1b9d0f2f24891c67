using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales
{
    /// <summary>
    /// An open sale spread over the ageing periods, with what has been applied to it.
    /// </summary>
    [Serializable]
    public class RptAgeingDetailInvoiceLines : IRptAgeingDetailInvoiceLines
    {
        /// <summary>The sale record.</summary>
        public int Id { get; set; }

        /// <summary>The invoice number.</summary>
        public string Invoice { get; set; }

        public DateTime Date { get; set; }

        public DateTime DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public string ReferenceForCard { get; set; }

        public string Category { get; set; }

        public string Salesperson { get; set; }

        public string InvoiceTerms { get; set; }

        public IAmount OriginalAmount { get; set; }

        public IAmount TaxAmount { get; set; }

        public IAmount FreightAmount { get; set; }

        public IAmount Applied { get; set; }

        public IAmount BalanceDue { get; set; }

        public IAmount Period1 { get; set; }

        public IAmount Period2 { get; set; }

        public IAmount Period3 { get; set; }

        /// <summary>The oldest period.</summary>
        public IAmount Period4 { get; set; }

        public IAmount PaymentReceivedPayment { get; set; }

        /// <summary>Sale returns and refunds applied to the sale.</summary>
        public IAmount PaymentCreditsApplied { get; set; }

        public IAmount PaymentDiscountsApplied { get; set; }

        /// <summary>Everything applied to the sale.</summary>
        public IAmount PaymentAllTypes { get; set; }
    }
}
