using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales
{
    /// <summary>
    /// The receivables of a customer spread over the ageing periods, with the open sales that
    /// make them up.
    /// </summary>
    [Serializable]
    public class RptReceivablesAgeingSummary : IRptReceivablesAgeingSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        /// <summary>The identifier letters of the card, in order.</summary>
        public string Identifiers { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        /// <summary>Null for a customer in the local currency.</summary>
        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }

        public IAmount TotalAmountDue { get; set; }

        public IAmount Period1 { get; set; }

        public IAmount Period2 { get; set; }

        public IAmount Period3 { get; set; }

        /// <summary>The oldest period.</summary>
        public IAmount Period4 { get; set; }

        /// <summary>Payments of the customer that no sale has taken up.</summary>
        public IAmount ExtraPaymentAmount { get; set; }

        public IAmount ExtraPaymentTaxAmount { get; set; }

        /// <summary>The balance of the receivables account as at the report date.</summary>
        public IAmount AccountBalance { get; set; }

        /// <summary>The open sales of the customer, in the order they were added.</summary>
        public List<IRptAgeingDetailInvoiceLines> AgeingDetailInvoiceLinesList { get; private set; } = new List<IRptAgeingDetailInvoiceLines>();

        public IEnumerable<IRptAgeingDetailInvoiceLines> AgeingDetailInvoiceLines
        {
            get { return AgeingDetailInvoiceLinesList; }
            set { AgeingDetailInvoiceLinesList = value.ToList(); }
        }
    }
}
