/*
 * Merges per-line purchase tax into purchase order form lines, and totals the payments and
 * exchange gain/loss booked against a purchase order. The two merge helpers take a line and a
 * PurchaseTaxLine. They copy the tax values and add them into the inclusive amounts, or clear the
 * tax when the tax line is null. GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss
 * first reads the order's exchange rate. It then loads the bill-payment and return-settlement
 * event lines for that order, takes each line's stored gain/loss or computes one with
 * CalculateGainLoss, and sums the results.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Repository for accessing Purchase related data
    /// </summary>
    public partial class PresentationPurchasesRepository
    {
        private static void MergeItemLineTax(FrmItemPurchaseOrderLine line, PurchaseTaxLine tax)
        {
            if (tax != null)
            {
                line.LineTax = tax.LineTax;
                line.LineTaxForeign = tax.LineTaxForeign;
                line.TaxCode = tax.TaxCode;

                // Tax is added here before the inclusive prices are derived below, so the
                // quantity-based fallback price already includes tax. A null amount counts as
                // zero.
                line.IncAmount = (line.IncAmount ?? 0) + tax.LineTax;
                line.IncAmountForeign = (line.IncAmountForeign ?? 0) + tax.LineTaxForeign;

                // An existing IncPrice is kept. Otherwise, when quantity is zero or the discount
                // is 100%, the price is built from ExPrice: tax code types 7 and 8 subtract the
                // rate and other types add it. This branch also avoids dividing by a zero quantity
                // or by 100 minus a full discount. In all other cases the discount is reversed and
                // the amount is split per unit, e.g. IncAmount 90, discount 10 and quantity 3 give
                // 90*100/90/3 = 33.33.
                line.IncPrice = line.IncPrice ??
                                (line.QtyUnits == 0 || line.DiscPercentage == 100
                                        ? (tax.TaxCodeType == 8 || tax.TaxCodeType == 7
                                            ? (line.ExPrice - Convert.ToDecimal(tax.Rate) * line.ExPrice / 100)
                                            : (line.ExPrice + Convert.ToDecimal(tax.Rate) * line.ExPrice / 100))
                                        : (((line.IncAmount ?? 0) * 100 / (100 - (line.DiscPercentage ?? 0))) / line.QtyUnits));

                // Same derivation as above for the foreign-currency price, using the foreign ex
                // price and foreign inclusive amount.
                line.IncPriceForeign = line.IncPriceForeign ??
                  (line.QtyUnits == 0 || line.DiscPercentage == 100
                          ? (tax.TaxCodeType == 8 || tax.TaxCodeType == 7
                              ? (line.ExPriceForeign - Convert.ToDecimal(tax.Rate) * line.ExPriceForeign / 100)
                              : (line.ExPriceForeign + Convert.ToDecimal(tax.Rate) * line.ExPriceForeign / 100))
                          : (((line.IncAmountForeign ?? 0) * 100 / (100 - (line.DiscPercentage ?? 0))) / line.QtyUnits));
            }
            else
            {
                // With no tax, only the tax amounts are cleared; TaxCode and the inclusive amounts
                // and prices are left unchanged.
                line.LineTax = decimal.Zero;
                line.LineTaxForeign = decimal.Zero;
            }
        }

        /// <summary>
        /// Simpler variant for general order lines: it adds the tax into the inclusive amounts and
        /// copies the tax values, but derives no inclusive prices.
        /// </summary>
        private static void MergeLineTax<T>(T line, PurchaseTaxLine tax)
            where T : FrmPurchaseOrderLine
        {
            if (tax != null)
            {
                line.IncAmount += tax.LineTax;
                line.IncAmountForeign += tax.LineTaxForeign;
                line.LineTax = tax.LineTax;
                line.LineTaxForeign = tax.LineTaxForeign;
                line.TaxCode = tax.TaxCode;
            }
            else
            {
                line.LineTax = decimal.Zero;
                line.LineTaxForeign = decimal.Zero;
            }
        }

        /// <summary>
        /// Per-line tax values that the merge methods copy onto order lines. Rate is a percentage,
        /// and TaxCodeType decides whether MergeItemLineTax's price fallback subtracts or adds it.
        /// </summary>
        private class PurchaseTaxLine
        {
            public int LineNumber { get; set; }
            public int? ForeignCurrencyId { get; set; }

            public decimal LineTax { get; set; }
            public decimal LineTaxForeign { get; set; }
            public string TaxCode { get; set; }
            public double Rate { get; set; }
            public Int16 TaxCodeType { get; set; }
        }

        /// <summary>
        /// Gets the total payment and gain/loss amount for a purchase order.
        /// </summary>
        /// <param name="purchaseOrderId">The purchase order id.</param>
        /// <returns>The total payment and gain/loss amount for a purchase order.</returns>
        public VALNEVIK.Huxley.Presentation.API.PresentationEntities.IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int purchaseOrderId)
        {
            using (var dataContext = this.CreateEfFlatDataContext())
            {
                // Null when the order is not found or has no rate; CalculateGainLoss then returns
                // null, so computed gain/loss falls back to 0.
                var orderExchangeRate = dataContext.GetTable<PFPurchaseOrder>().FirstOrDefault(po => po.RecordID == purchaseOrderId)?.CurrencyExchangeRate;
                var lineTypes = new int[] { PPayBillToPurchaseOrderLine.PPayBillToPurchaseOrderLine_TypeId, PSettlePurchaseReturnToPurchaseOrderLine.PSettlePurchaseReturnToPurchaseOrderLine_TypeId }.ToList();

                // For return settlements, the foreign amount is zeroed unless a gain/loss is
                // already stored, so such lines without one contribute 0. Bill payments use their
                // AmountForeign. A stored GainLossAmount is used ahead of the computed one.
                var gainLosses = dataContext.GetTable<PFBusinessEventLine>().Include(@_ => @_.BusinessEvent).Where(bel =>
                    bel.PurchaseOrderId == purchaseOrderId &&
                    lineTypes.Contains(bel.Type))
                    .Select(bel => new { bel , foreignAmount = (bel.Type == PSettlePurchaseReturnToPurchaseOrderLine.PSettlePurchaseReturnToPurchaseOrderLine_TypeId) ? (bel.GainLossAmount.HasValue ? bel.AmountForeign : 0) : (decimal?)bel.AmountForeign }).Select(bel =>
                    new { bel.bel.PurchaseOrderId, bel.bel.Amount, GainLossAmount = bel.bel.GainLossAmount != null ? bel.bel.GainLossAmount : CalculateGainLoss(bel.foreignAmount, orderExchangeRate, bel.bel.BusinessEvent.CurrencyExchangeRate) ?? 0 } ).ToList();

                // No matching lines gives zero payment and zero gain/loss.
                if (!gainLosses.Any())
                {
                    return new OrderTotalPaymentAndGainLoss(decimal.Zero, decimal.Zero);
                }

                // Every row carries the requested order id, so the grouping yields a single group;
                // null sums become 0.
                return gainLosses.GroupBy(line => line.PurchaseOrderId)
                    .Select(lines => new OrderTotalPaymentAndGainLoss(lines.Sum(gl => gl.Amount) ?? 0, lines.Sum(gl => gl.GainLossAmount) ?? 0))
                    .First();
            }
        }

        /// <summary>
        /// Returns null if any input is missing. Otherwise the foreign amount is converted at both
        /// rates, each result is rounded to 2 places, and the payment-rate value is subtracted from
        /// the order-rate value. For example, 100 foreign at order rate 2 gives 50 and at payment
        /// rate 2.5 gives 40, so the result is 10.
        /// </summary>
        private static decimal? CalculateGainLoss(decimal? foreignAmount, decimal? orderExchangeRate, decimal? paymentExchangeRate)
        {
            if (!foreignAmount.HasValue || !orderExchangeRate.HasValue || !paymentExchangeRate.HasValue)
            {
                return null;
            }

            Func<decimal, decimal> getAmountInLocalCurrency = (decimal rate) => decimal.Round(foreignAmount.Value / rate, 2, MidpointRounding.AwayFromZero);
            return getAmountInLocalCurrency(orderExchangeRate.Value) - getAmountInLocalCurrency(paymentExchangeRate.Value);
        }

        /// <summary>
        /// Immutable account record id, name and identifier, set only through the constructor.
        /// </summary>
        private class AccountInfo
        {
            public AccountInfo(int recordId, string accountName, string identifier)
            {
                this.RecordId = recordId;
                this.AccountName = accountName;
                this.Identifier = identifier;
            }

            public int RecordId { get; }

            public string AccountName { get; }

            public string Identifier { get; }
        }
    }
}
