using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases
{
    /// <summary>
    /// What is owed to a supplier as at a date, with the part of it that is tax.
    /// </summary>
    [Serializable]
    public class RptPayablesSummaryWithTax : IRptPayablesSummaryWithTax
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public string CardIdentifier { get; set; }

        public decimal TotalAmountDue { get; set; }

        /// <summary>The tax in what is owed: each bill's tax scaled by the share of it still unpaid.</summary>
        public decimal TotalTaxAmount { get; set; }
    }
}
