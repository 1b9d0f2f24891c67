using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales
{
    /// <summary>
    /// An open sale of a customer in the receivables ageing detail, with the customer's summary.
    /// </summary>
    [Serializable]
    public class RptReceivablesAgeingDetail : IRptReceivablesAgeingDetail
    {
        /// <summary>The sale record.</summary>
        public int Id { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public string Identifiers { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        /// <summary>The sum of the four periods of the sale.</summary>
        public IAmount TotalAmountDue { get; set; }

        public IAmount AccountBalance { get; set; }

        /// <summary>The date the sale is aged at.</summary>
        public DateTime OverdueDate { get; set; }

        public IRptReceivablesAgeingSummary Summary { get; set; }

        public IRptAgeingDetailInvoiceLines AgeingDetailInvoiceLines { get; set; }

        public IRptCurrency Currency { get; set; }
    }
}
