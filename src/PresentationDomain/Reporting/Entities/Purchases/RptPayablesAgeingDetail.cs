using System;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases
{
    /// <summary>
    /// An open bill of a supplier spread over the ageing periods: its balance due falls in one
    /// of the four periods, the others stay zero.
    /// </summary>
    [Serializable]
    public class RptPayablesAgeingDetail : IRptPayablesAgeingDetail, IAgedItem
    {
        /// <summary>The bill record.</summary>
        public int Id { get; set; }

        public int CardId { get; set; }

        public IRptCardSummary Card { get; set; }

        public string PurchaseNo { get; set; }

        /// <summary>The supplier's invoice number.</summary>
        public string SupplierInvNo { get; set; }

        public string Category { get; set; }

        public DateTime DateOccurred { get; set; }

        /// <summary>When the bill falls due under its terms.</summary>
        public DateTime? DueDate { get; set; }

        public int? ForeignCurrencyId { get; set; }

        /// <summary>The total with tax.</summary>
        public decimal OriginalAmount { get; set; }

        public decimal? OriginalAmountForeign { get; set; }

        public decimal TaxAmount { get; set; }

        /// <summary>What was paid or applied to the bill.</summary>
        public decimal Applied { get; set; }

        public decimal BalanceDue { get; set; }

        public decimal? BalanceDueForeign { get; set; }

        public decimal Period1 { get; set; }

        public decimal Period2 { get; set; }

        public decimal Period3 { get; set; }

        /// <summary>The oldest period.</summary>
        public decimal Period4 { get; set; }

        public decimal? Period1Foreign { get; set; }

        public decimal? Period2Foreign { get; set; }

        public decimal? Period3Foreign { get; set; }

        public decimal? Period4Foreign { get; set; }
    }
}
