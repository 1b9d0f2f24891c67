/*
 * For one sale order, computes the total payment received in local currency and the exchange gain
 * or loss on that payment. Payment lines and settled-return lines tied to the order are read from
 * the flat data context and merged in memory. They are then summed, with each line's gain or loss
 * coming from a helper that revalues its foreign amount at the order's rate and at the rate of its
 * own business event. Two small private holder types sit alongside.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using VALNEVIK.Huxley.Domain;

using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{  
    public partial class PresentationSalesRepository
    {      
        #region helpers
        /// <summary>
        /// Immutable holder pairing a record id with an account name and identifier, all set once
        /// in the constructor.
        /// </summary>
        private class AccountInfo
        {
            public AccountInfo(int recordId, string accountName, string identifier)
            {
                RecordId = recordId;
                AccountName = accountName;
                Identifier = identifier;
            }

            public int RecordId { get; }
            public string AccountName { get; }
            public string Identifier { get; }
        }

        /// <summary>
        /// Mutable holder for one line's tax amount, tax code, rate and code type, keyed by line
        /// number.
        /// </summary>
        private class SalesTaxLine
        {
            public int LineNumber { get; set; }
            public decimal LineTax { get; set; }
            public string TaxCode { get; set; }
            public double Rate { get; set; }
            public short TaxCodeType { get; set; }
        }

        /// <summary>
        /// Converts the same foreign amount to local at the payment rate and at the order rate,
        /// rounding each to 2 places, and returns payment minus order; any missing input gives
        /// null. Example: 100 foreign at order rate 0.8 is 125.00, at payment rate 0.75 is 133.33,
        /// so the result is 8.33.
        /// </summary>
        private decimal? CalculateGainLoss(decimal? foreignAmount, decimal? orderExchangeRate, decimal? paymentExchangeRate)
        {
            if (!foreignAmount.HasValue || !orderExchangeRate.HasValue || !paymentExchangeRate.HasValue) return null;
            decimal toLocal(decimal rate) => RoundingUtility.Round(foreignAmount.Value / rate, 2);
            return toLocal(paymentExchangeRate.Value) - toLocal(orderExchangeRate.Value);
        }

        #endregion

        #region order payment calculation

        public IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int saleOrderId)
        {
            using (var ctx = CreateEFFlatDataContext())
            {
                // A missing order leaves the rate null, so every line's gain or loss is null, and
                // the sum skips it.
                var order = ctx.GetTable<PFSaleOrder>().FirstOrDefault(e => e.RecordID == saleOrderId);
                decimal? orderExchangeRate = order?.CurrencyExchangeRate;
                // Each payment line carries its own event's exchange rate; HasGainLoss records
                // whether a gain or loss amount was stored on the line.
                var linesMainPaid = ctx.GetTable<PFBusinessEventLine>().Where(p => p.SaleOrderId == saleOrderId && p.Type == PReceivePaymentToSaleOrderLine.PReceivePaymentToSaleOrderLine_TypeId)
                    .Select(p => new { p.Amount, ForeignAmount = p.AmountForeign, ExchangeRate = p.BusinessEvent.CurrencyExchangeRate, HasGainLoss = p.GainLossAmount.HasValue }).ToList();
                // Settled-return lines use a zero foreign amount unless a gain or loss amount is
                // stored, so only those lines have a foreign value to revalue.
                var linesSettledReturn = ctx.GetTable<PFBusinessEventLine>().Where(d => d.SaleOrderId == saleOrderId && d.Type == PSettleSaleReturnToSaleOrderLine.PSettleSaleReturnToSaleOrderLine_TypeId)
                    .Select(d => new { d.Amount, ForeignAmount = d.GainLossAmount.HasValue ? d.AmountForeign : 0, ExchangeRate = d.BusinessEvent.CurrencyExchangeRate, HasGainLoss = d.GainLossAmount.HasValue }).ToList();
                // Both queries are materialized while the context is open, so the merge and the
                // sums below run in memory.
                var linesMainPaidAndSettledReturn = linesMainPaid.Concat(linesSettledReturn).ToArray();            
                // Lines without a stored gain or loss add 0; lines that have one are recalculated
                // from the two rates rather than taking the stored amount.
                return new OrderTotalPaymentAndGainLoss(
                    totalPayment: linesMainPaidAndSettledReturn.Sum(gl => gl.Amount) ?? 0,
                    gainLoss: linesMainPaidAndSettledReturn.Sum(gl => gl.HasGainLoss ? CalculateGainLoss(gl.ForeignAmount, orderExchangeRate, gl.ExchangeRate) : 0) ?? 0);
            }
        }      
        #endregion
    }
}
