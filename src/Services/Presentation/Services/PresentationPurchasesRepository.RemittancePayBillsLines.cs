/*
 * Builds the remittance advice lines for one pay-bill record from a single EF context. It reads
 * two kinds of allocation lines: those against purchase orders and those against purchase events.
 * For each kind it loads the lines with their parent and category, sums settled purchase-return
 * amounts per parent in one grouped query, then projects every line into an
 * FrmRemittanceAdviceLine holding local and foreign figures. Discounts come from separate helper
 * calls made per line with the company file. The two projected lists are combined with Union and
 * sorted by invoice date, then by purchase description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// payBillCardId is only passed on to the discount helpers, foreignCurrencyId is copied
        /// onto every line, and localCurrencyCode is the fallback when a parent has no foreign
        /// currency code.
        /// </summary>
        internal static IEnumerable<IFrmRemittanceAdviceLine> GetRemittancePayBillsLine(ICompanyFile companyFile,
            int payBillRecordId, int? payBillCardId, int? foreignCurrencyId, string localCurrencyCode)
        {
            // Both projections are forced with ToList before the using block ends, so every read
            // of the lines and their navigation properties happens while the context is still
            // open.
            using (var context = DataContextFactory.GetEFContext(companyFile))
            {
                // Lines whose PurchaseOrder is null are dropped here, so the order projection
                // below always has a parent. InvoiceDebitMemos dereferences PurchaseOrder without
                // a null check and relies on this filter.
                var paybillslines = context.GetTable<PPayBillToPurchaseOrderLine>().Include(_ => _.PurchaseOrder).ThenInclude(_ => _.Category)
                        .Where(pbtpol => pbtpol.ParentBusinessEventId == payBillRecordId && pbtpol.PurchaseOrder != null).ToList();

                // These ids feed the Contains filter below, which limits the return sums to orders
                // that appear on this pay bill.
                var pbtpolPurchaseOrderIds = paybillslines.Select(a => a.PurchaseOrderId).ToList();

                // Grouping by PurchaseOrderId keeps the dictionary keys unique. Orders with no
                // settled returns have no entry, which is why the payment calculations test
                // ContainsKey before reading.
                var sprtpolSums = context.GetTable<PSettlePurchaseReturnToPurchaseOrderLine>()
                    .Where(sprtpol => pbtpolPurchaseOrderIds.Contains(sprtpol.PurchaseOrderId))
                    .GroupBy(sprtpol => sprtpol.PurchaseOrderId).Select(key => new
                    {
                        PurchaseOrderId = key.Key,
                        Amounts = key.Sum(_ => _.Amount),
                        AmountsForeign = key.Sum(_ => _.AmountForeign)
                    }).ToDictionary(key => key.PurchaseOrderId);

                var purchaseOrderLines = paybillslines
                    .Select(paybill =>
                    {
                        // The allocation figures keep the pay line's own sign. InvoicePayments is
                        // the only figure below that takes the absolute value.
                        var polines = new FrmRemittanceAdviceLine
                        {
                            AllocationAmount = paybill.Amount,
                            AllocationAmountForeign = paybill.AmountForeign
                        };

                        // Invoice Details
                        polines.Category = paybill.PurchaseOrder != null && paybill.PurchaseOrder.Category != null
                            ? paybill.PurchaseOrder.Category.CategoryNumber
                            : string.Empty;

                        polines.InvoiceDate = paybill.PurchaseOrder?.DateOccurred;

                        // Adds CachedAmount and CachedTaxAmount over the elements of the settle
                        // collection that are PSettlePurchaseReturnEvent. For example, returns of
                        // 100 + 10 tax and 50 + 5 tax give 165. A null collection gives 0.
                        polines.InvoiceDebitMemos =
                            paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine != null
                                ? paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine
                                                 .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) +
                                  paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine
                                      .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount)
                                : 0.00M;

                        polines.InvoiceDebitMemosForeign =
                            paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine != null
                                ? paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine
                                                 .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmountForeign) +
                                  paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine
                                      .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmountForeign)
                                : 0.00M;

                        // Each line makes two helper calls, one local and one foreign, each keyed
                        // by the card and the purchase order.
                        polines.InvoiceDiscounts =
                            GetDiscountsForPayBillToPurchaseOrderLine(companyFile, payBillCardId,
                                paybill.PurchaseOrderId, false);

                        polines.InvoiceDiscountsForeign =
                            GetDiscountsForPayBillToPurchaseOrderLine(companyFile, payBillCardId,
                                paybill.PurchaseOrderId, true);

                        // Payments made elsewhere are the order's AllocatedAmount, minus the
                        // absolute value of this pay line, minus the order's return sum. The
                        // return sum is subtracted only when AllocatedAmount differs from this
                        // line's Amount and DeliveryAction is None. Example: allocated 500, line
                        // -200 and returns 50 give 500 - 200 - 50 = 250.
                        polines.InvoicePayments = paybill.PurchaseOrder == null
                            ? 0.00M
                            : paybill.PurchaseOrder.AllocatedAmount -
                              (paybill.Amount > 0 ? paybill.Amount : paybill.Amount * (-1)) -
                              (paybill.PurchaseOrder.AllocatedAmount != paybill.Amount &&
                                  paybill.PurchaseOrder.DeliveryAction == DeliveryAction.None
                                  ? sprtpolSums.ContainsKey(paybill.PurchaseOrder.RecordID)
                                      ? sprtpolSums[paybill.PurchaseOrder.RecordID].Amounts
                                      : 0.00M
                                  : 0.00M);

                        // Mirrors the local figure with foreign amounts. Note that the sign test
                        // reads the local Amount to decide whether AmountForeign is negated.
                        polines.InvoicePaymentsForeign = paybill.PurchaseOrder == null
                            ? 0.00M
                            : paybill.PurchaseOrder.AllocatedAmountForeign -
                              (paybill.Amount > 0 ? paybill.AmountForeign : paybill.AmountForeign * (-1)) -
                              (paybill.PurchaseOrder.AllocatedAmountForeign != paybill.AmountForeign &&
                                  paybill.PurchaseOrder.DeliveryAction == DeliveryAction.None
                                  ? sprtpolSums.ContainsKey(paybill.PurchaseOrder.RecordID)
                                      ? sprtpolSums[paybill.PurchaseOrder.RecordID].AmountsForeign
                                      : 0.00M
                                  : 0.00M);


                        // The invoice total is the parent's cached net amount plus its cached tax.
                        polines.InvoiceTotalAmount = paybill.PurchaseOrder != null
                            ? paybill.PurchaseOrder.CachedTaxAmount + paybill.PurchaseOrder.CachedAmount
                            : 0.00M;

                        polines.InvoiceTotalAmountForeign = paybill.PurchaseOrder != null
                            ? paybill.PurchaseOrder.CachedTaxAmountForeign +
                              paybill.PurchaseOrder.CachedAmountForeign
                            : 0.00M;

                        // Total debits are the invoice total minus this line's signed amount.
                        // Example: a total of 1100 and a line of 400 give 700.
                        polines.InvoiceTotalDebits = paybill.PurchaseOrder == null
                            ? 0.00M
                            : (paybill.PurchaseOrder.CachedAmount + paybill.PurchaseOrder.CachedTaxAmount) -
                              paybill.Amount;

                        polines.InvoiceTotalDebitsForeign = paybill.PurchaseOrder == null
                            ? 0.00M
                            : (paybill.PurchaseOrder.CachedAmountForeign +
                               paybill.PurchaseOrder.CachedTaxAmountForeign) -
                              paybill.AmountForeign;

                        polines.ForeignCurrencyId = foreignCurrencyId;

                        polines.Purchase = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.Description : string.Empty;
                        polines.Suppliers = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.ReferenceForCard : string.Empty;
                        polines.Id = paybill.LineNumber;
                        // Falls back to localCurrencyCode when the order carries no foreign
                        // currency code.
                        polines.CurrencyCode = paybill.PurchaseOrder?.ForeignCurrencyCode ?? localCurrencyCode;

                        return polines;
                    }).ToList();

                // Unlike the order query, this one does not filter out a null PurchaseEvent, so
                // every event figure below guards against a null parent.
                var paybillseventslines =
                    context.GetTable<PPayBillToPurchaseEventLine>()
                        .Include(_ => _.PurchaseEvent)
                        .ThenInclude(_ => _.Category)
                        .Where(pbtpel => pbtpel.ParentBusinessEventId == payBillRecordId).ToList();

                // These ids feed the Contains filter on the event return sums, just as the order
                // ids do for orders.
                var pbtpelPurchaseEventIds = paybillseventslines.Select(a => a.PurchaseEventId).ToList();

                // Get the sum of the amounts settled to purchase event
                var sprtpels = context.GetTable<PSettlePurchaseReturnToPurchaseEventLine>()
                    .Where(sprtpel => pbtpelPurchaseEventIds.Contains(sprtpel.PurchaseEventId))
                    .GroupBy(sprtpel => sprtpel.PurchaseEventId).Select(key => new
                    {
                        PurchaseEventId = key.Key,
                        Amounts = key.Sum(_ => _.Amount),
                        AmountsForeign = key.Sum(_ => _.AmountForeign)
                    }).ToDictionary(key => key.PurchaseEventId);
                // Projects each event line with the same field set as the order lines, but several
                // formulas differ: payments and debits use AppliedAmount, and PurchaseOrigin 2
                // gets special handling.
                var purchaseEventLines = paybillseventslines
                    .Select(paybill =>
                    {
                        var polines = new FrmRemittanceAdviceLine
                        {
                            AllocationAmount = paybill.Amount,
                            AllocationAmountForeign = paybill.AmountForeign
                        };

                        polines.Category = paybill.PurchaseEvent != null && paybill.PurchaseEvent.Category != null
                            ? paybill.PurchaseEvent.Category.CategoryNumber
                            : string.Empty;

                        // A missing event, or one with PurchaseOrigin 2, gets a null invoice date.
                        // Such lines sort ahead of dated ones in the final ordering, because a
                        // null DateTime? compares lower than any date.
                        polines.InvoiceDate = paybill.PurchaseEvent == null || paybill.PurchaseEvent.PurchaseOrigin == 2 ? null : (DateTime?)paybill.PurchaseEvent.DateOccurred;
                        // Same sum as the order branch, with an extra null guard on the parent.
                        polines.InvoiceDebitMemos =
                            paybill.PurchaseEvent != null &&
                            paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine != null
                                ? paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine
                                                 .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) +
                                  paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine
                                      .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount)
                                : 0.00M;

                        polines.InvoiceDebitMemosForeign =
                            paybill.PurchaseEvent != null &&
                            paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine != null
                                ? paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine
                                                 .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmountForeign) +
                                  paybill.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine
                                      .OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmountForeign)
                                : 0.00M;

                        // Discounts here are looked up by PurchaseEventId through the event-line
                        // helper, not the order-line one.
                        polines.InvoiceDiscounts =
                            GetDiscountsForPayBillToPurchaseEventLine(companyFile, payBillCardId,
                                paybill.PurchaseEventId, false);

                        polines.InvoiceDiscountsForeign =
                            GetDiscountsForPayBillToPurchaseEventLine(companyFile, payBillCardId,
                                paybill.PurchaseEventId,
                                true);


                        polines.InvoicePayments = paybill.PurchaseEvent == null
                            ? 0.00M
                            : paybill.PurchaseEvent.AppliedAmount -
                              (paybill.Amount > 0 ? paybill.Amount : paybill.Amount * (-1)) -
                              (paybill.PurchaseEvent.AppliedAmount != paybill.Amount &&
                                  paybill.PurchaseEvent.DeliveryAction == DeliveryAction.None
                                  ? sprtpels.ContainsKey(paybill.PurchaseEventId)
                                      ? sprtpels[paybill.PurchaseEventId].Amounts
                                      : 0.00M
                                  : 0.00M);

                        // Here the sign test reads AmountForeign itself, so the negation follows
                        // the foreign value.
                        polines.InvoicePaymentsForeign = paybill.PurchaseEvent == null
                            ? 0.00M
                            : paybill.PurchaseEvent.AppliedAmountForeign -
                              (paybill.AmountForeign > 0 ? paybill.AmountForeign : paybill.AmountForeign * (-1)) -
                              (paybill.PurchaseEvent.AppliedAmountForeign != paybill.AmountForeign &&
                                  paybill.PurchaseEvent.DeliveryAction == DeliveryAction.None
                                  ? sprtpels.ContainsKey(paybill.PurchaseEventId)
                                      ? sprtpels[paybill.PurchaseEventId].AmountsForeign
                                      : 0.00M
                                  : 0.00M);

                        // PurchaseOrigin 2 zeroes the invoice totals, as it does the date and
                        // description.
                        polines.InvoiceTotalAmount = paybill.PurchaseEvent == null || paybill.PurchaseEvent.PurchaseOrigin == 2 ? 0.00M : paybill.PurchaseEvent.CachedTaxAmount + paybill.PurchaseEvent.CachedAmount;

                        polines.InvoiceTotalAmountForeign = paybill.PurchaseEvent == null || paybill.PurchaseEvent.PurchaseOrigin == 2 ? 0.00M : paybill.PurchaseEvent.CachedTaxAmountForeign +
                                                            paybill.PurchaseEvent.CachedAmountForeign;

                        // Unlike the order branch, debits are AppliedAmount minus the line amount
                        // rather than the cached total minus it. Example: applied 600 and a line
                        // of 250 give 350.
                        polines.InvoiceTotalDebits = paybill.PurchaseEvent == null ? 0.00M : (paybill.PurchaseEvent.AppliedAmount -
                                                       paybill.Amount);

                        polines.InvoiceTotalDebitsForeign = paybill.PurchaseEvent == null ? 0.00M : (paybill.PurchaseEvent.AppliedAmountForeign -
                                                              paybill.AmountForeign);

                        polines.ForeignCurrencyId = foreignCurrencyId;

                        // A missing event or origin 2 leaves the description empty. That
                        // description is also the secondary sort key.
                        polines.Purchase = paybill.PurchaseEvent == null || paybill.PurchaseEvent.PurchaseOrigin == 2 ? string.Empty : paybill.PurchaseEvent.Description;

                        // A missing event or origin 2 is labelled "Finance Charges" instead of the
                        // card reference.
                        polines.Suppliers = paybill.PurchaseEvent == null || paybill.PurchaseEvent.PurchaseOrigin == 2 ? "Finance Charges" : paybill.PurchaseEvent.ReferenceForCard;

                        polines.Id = paybill.LineNumber;
                        // Falls back to localCurrencyCode when the event has no foreign currency
                        // code or is missing.
                        polines.CurrencyCode = paybill.PurchaseEvent?.ForeignCurrencyCode ?? localCurrencyCode;

                        return polines;
                    }).ToList();

                // Event lines come first in the Union, but OrderBy then regroups everything by
                // date, so events and orders interleave. ThenBy on Purchase only orders lines that
                // share the same date.
                return purchaseEventLines.Union(purchaseOrderLines).OrderBy(r => r.InvoiceDate).ThenBy(r => r.Purchase).ToList();
            }
        }
    }
}
