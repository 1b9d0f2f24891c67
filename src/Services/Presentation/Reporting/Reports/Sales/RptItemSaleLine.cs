/*
 * Represents one line of a sale report and derives its unit price from the stored amounts. Price
 * returns the stored unit amount for tax-exclusive lines and the computed tax-inclusive price for
 * the rest. The constructor fixes which case applies.
 */
using System;
using VALNEVIK.Huxley.BusinessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptItemSaleLine :
        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales.IRptItemSaleLine
    {
        public RptItemSaleLine(bool isTaxInclusive, string description, int? jobId)
        {
            IsTaxInclusive = isTaxInclusive;
            Description = description;
            JobId = jobId;
        }

        /// <summary>
        /// Private and assigned only in the constructor, so a line's tax treatment stays fixed
        /// after construction.
        /// </summary>
        bool IsTaxInclusive { get; set; }

        public int? ItemId { get; set; }

        public Huxley.Presentation.API.Reporting.Reports.Inventory.IRptItemSummary Item { get; set; }

        public VALNEVIK.Huxley.API.Core.IAmount Price
        {
            get
            {
                // A missing UnitAmountValue yields a zero AmountValue rather than null.
                if (!IsTaxInclusive)
                    return UnitAmountValue ?? new AmountValue(0, 0);

                return IncTaxPrice;
            }
        }

        public VALNEVIK.Huxley.API.Core.IAmount IncTaxPrice
        {
            get
            {
                // Both guards avoid dividing by zero. A zero UnitCount is one case; a 100 percent
                // discount is the other, since it makes (1 - DiscountPercent / 100) zero. Such
                // lines fall back to the stored unit amount.
                if ((UnitCount == 0) || (DiscountPercent == 100))
                    return UnitAmountValue ?? new AmountValue(0, 0);

                // Adds line amount and tax, divides by units, then grosses up to undo the
                // discount. For example, Amount 90, TaxAmount 9, UnitCount 3 and DiscountPercent
                // 10 give 99 / 3 / 0.9 ≈ 36.67. The price is computed from both local-currency and
                // Value figures and keeps Amount's currency id.
                var basePrice = (Amount.ValueInLocalCurrency + TaxAmount.ValueInLocalCurrency) / UnitCount.Value / (1 - DiscountPercent / 100);
                var specPrice = (Amount.Value + TaxAmount.Value) / UnitCount.Value / (1 - DiscountPercent / 100);
                return new AmountValue(basePrice, specPrice, Amount.ForeignCurrencyId);
            }
        }

        public decimal? UnitAmount { get; set; }
        public VALNEVIK.Huxley.API.Core.IAmount UnitAmountValue { get; set; }
        public decimal? UnitAmountInclusive { get; set; }
        public VALNEVIK.Huxley.API.Core.IAmount UnitAmountInclusiveValue { get; set; }

        public decimal? UnitCount { get; set; }
        public decimal DiscountPercent { get; set; }
        public string Description { get; set; }
        public VALNEVIK.Huxley.API.Core.IAmount Amount { get; set; }
        public string TaxCode { get; set; }
        public VALNEVIK.Huxley.API.Core.IAmount TaxAmount { get; set; }

        public int? LocationId { get; set; }
        public Huxley.Presentation.API.Reporting.Reports.Locations.IRptLocation Location { get; set; }

        public int? JobId { get; set; }
        public Huxley.Presentation.API.Reporting.Reports.Jobs.IRptJob Job { get; set; }
    }
}
