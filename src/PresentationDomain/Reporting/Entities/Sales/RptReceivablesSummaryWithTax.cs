using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales
{
    /// <summary>
    /// The receivables of a customer with the tax still owed in them.
    /// </summary>
    [Serializable]
    public class RptReceivablesSummaryWithTax : IRptReceivablesSummaryWithTax
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public string Identifiers { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public IAmount TotalAmountDue { get; set; }

        /// <summary>The tax in the amount due, in the local currency.</summary>
        public decimal TotalTaxAmount { get; set; }

        public IAmount AccountBalance { get; set; }
    }
}
