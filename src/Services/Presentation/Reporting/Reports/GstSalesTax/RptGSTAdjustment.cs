// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

    /// <summary>
    /// Serializable result row whose setters are internal, so only code in this assembly fills it,
    /// while callers read it through IRptGSTAdjustment.
    /// </summary>
    [Serializable]
    public class RptGSTAdjustment : IRptGSTAdjustment
    {
        /// <summary>
        /// The two differences are nullable and stay null until something assigns them, unlike the
        /// decimal totals below, which read 0 when never set.
        /// </summary>
        public decimal? GSTPaidDifference { get; internal set; }

        public decimal? GSTCollectedDifference { get; internal set; }

        public IRptGSTDetail GSTDetail { get; internal set; }

        /// <summary>
        /// Posted and calculated amounts come in pairs (TaxCollected with TaxCollectedCalculated,
        /// TaxPaid with TaxPaidCalculated), but nothing in this class derives one from the other or
        /// fills the differences from them.
        /// </summary>
        public decimal TaxCollected { get; internal set; }

        public decimal TaxCollectedCalculated { get; internal set; }

        public decimal TaxPaid { get; internal set; }

        public decimal TaxPaidCalculated { get; internal set; }

        public decimal PurchaseValue { get; internal set; }

        public decimal SaleValue { get; internal set; }

        public int TaxId { get; internal set; }

        public string TaxCode { get; internal set; }

        public string TaxDescription { get; internal set; }

        public int Id { get; internal set; }
    }
}
// csharpier-ignore-end
