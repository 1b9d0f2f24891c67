/*
 * Builds the remittance-advice lines for one pay bill from its allocations to purchase orders and
 * to purchase events. Both kinds of link are loaded by the pay bill record id. Return totals are
 * then gathered into dictionaries keyed by purchase order or purchase event id, and each link is
 * mapped to a FrmRemittanceAdviceLine. Purchase-order lines come first, sorted by line number, and
 * purchase-event lines follow in the order the repository returns them.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Common.Core;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Infrastructure.Helpers;
using VALNEVIK.Huxley.Presentation.Controllers.EF;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.IServices;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using static VALNEVIK.Huxley.Common.Core.Enums;
using VALNEVIK.Huxley.Services.API.UserGroupManagement;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.AgedPayables;
using VALNEVIK.Huxley.Services.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Data.Factories;
using System.Data;
using VALNEVIK.Huxley.Common.Helpers;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Infrastructure.Extensions;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchasesOrder;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Dials;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// payBillCardId is used only in the discount lookups. foreignCurrencyId is stamped on
        /// every purchase-order line. localCurrencyCode is the fallback currency when a purchase
        /// order has no foreign currency code.
        /// </summary>
        private static List<FrmRemittanceAdviceLine> GetPaymentsForPayBill(ICompanyFile companyFile, int payBillRecordId, int? payBillCardId, int? foreignCurrencyId, string localCurrencyCode)
        {
            var purchaseOrderToPayBillRepository = new PPayBillToPurchaseOrderLineRepository(companyFile, true);
            var purchaseOrderToPayBillList =
                purchaseOrderToPayBillRepository.GetPPayBillToPurchaseOrderLinesFor(payBillRecordId);

            // Only links that carry a purchase order id feed the return-total lookup. Links
            // without one still become lines below, with zero invoice figures, because each figure
            // checks PurchaseOrder for null.
            var purchaseOrderRecordIds = purchaseOrderToPayBillList.Where(pbtpol => pbtpol.PurchaseOrderId.HasValue).Select(pbtpol => pbtpol.PurchaseOrderId).ToList();

            // The result is keyed by purchase order RecordID and is read through ContainsKey, so
            // an order with no returns contributes zero.
            var sumReturnTotalAmountByPurchaseOrderLines = GetSumReturnTotalAmountForPolFromPayBillPurchase(companyFile, purchaseOrderRecordIds);

            var purchaseEventsToPayBillRepository = new PPayBillToPurchaseEventLineRepository(companyFile, true);
            var purchaseEventsToPayBillList = purchaseEventsToPayBillRepository.GetPPayBillToPurchaseEventLinesFor(payBillRecordId);

            // Unlike the purchase-order ids above, these ids are taken from every event link
            // without filtering.
            var purchaseEventIds = purchaseEventsToPayBillList.Select(pbtpol => pbtpol.PayBillToPurchaseEvent_PurchaseEvent_Id).ToList();

            // The result is keyed by purchase event id. An event with no entry gets null return
            // amounts on its line rather than zero.
            var sumReturnTotalAmountByPurchaseEvent = GetSumReturnTotalAmountForPelFromPayBillPurchase(companyFile, purchaseEventIds);

            // The Select runs in LineNumber order, and each line's Id is set to that LineNumber.
            var payBillsFromPOL =
                purchaseOrderToPayBillList.OrderBy(paybill => paybill.LineNumber).Select(paybill =>
                {
                    // Multiplying by -1 turns a non-positive Amount into its magnitude, so
                    // InvoicePayments is AllocatedAmount minus |Amount|. Returns are subtracted as
                    // well when the allocation differs from this Amount and the order is a
                    // Delivery. Example: AllocatedAmount 500, Amount -200 and returns of 50 on a
                    // delivery give 500 - 200 - 50 = 250. The sign test for the foreign figure
                    // also reads the local Amount.
                    int signalute = -1;
                    // Debit memos add the cached amount and tax of every
                    // PSettlePurchaseReturnEvent settled against the order, and are zero when that
                    // collection is null. InvoiceTotalDebits is the order total including tax
                    // minus this allocation: cached 100 plus tax 10 minus Amount 40 gives 70. The
                    // discount helper is called twice, and the true argument selects the foreign
                    // figure.
                    var frmRALine = new FrmRemittanceAdviceLine
                    {
                        AllocationAmount = paybill.Amount,
                        AllocationAmountForeign = paybill.AmountForeign,
                        Category = paybill.PurchaseOrder != null && paybill.PurchaseOrder.Category != null ? paybill.PurchaseOrder.Category.CategoryNumber : string.Empty,
                        InvoiceDate = paybill.PurchaseOrder?.DateOccurred,
                        InvoiceDebitMemos = paybill.PurchaseOrder?.SettlePurchaseReturnToPurchaseOrderLine != null ? paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) + paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount) : decimal.Zero,
                        InvoiceDebitMemosForeign = paybill.PurchaseOrder?.SettlePurchaseReturnToPurchaseOrderLine != null ? paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmountForeign) + paybill.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmountForeign) : decimal.Zero,
                        InvoiceDiscounts = GetDiscountsForPayBillToPurchaseOrderLine(companyFile, payBillCardId, paybill.PurchaseOrderId),
                        InvoiceDiscountsForeign = GetDiscountsForPayBillToPurchaseOrderLine(companyFile, payBillCardId, paybill.PurchaseOrderId, true),
                        InvoicePayments = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.AllocatedAmount - (paybill.Amount <= 0 ? paybill.Amount * signalute : paybill.Amount) - ((paybill.PurchaseOrder.AllocatedAmount != paybill.Amount && paybill.PurchaseOrder.DeliveryAction == (int)PODeliveryAction.Delivery) ? (sumReturnTotalAmountByPurchaseOrderLines.ContainsKey(paybill.PurchaseOrder.RecordID) ? sumReturnTotalAmountByPurchaseOrderLines[paybill.PurchaseOrder.RecordID].Amounts : decimal.Zero) : decimal.Zero) : decimal.Zero,
                        InvoicePaymentsForeign = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.AllocatedAmountForeign - (paybill.Amount <= 0 ? paybill.AmountForeign * signalute : paybill.AmountForeign) - ((paybill.PurchaseOrder.AllocatedAmountForeign != paybill.AmountForeign && paybill.PurchaseOrder.DeliveryAction == (int)PODeliveryAction.Delivery) ? (sumReturnTotalAmountByPurchaseOrderLines.ContainsKey(paybill.PurchaseOrder.RecordID) ? sumReturnTotalAmountByPurchaseOrderLines[paybill.PurchaseOrder.RecordID].AmountsForeign : decimal.Zero) : decimal.Zero) : decimal.Zero,
                        InvoiceTotalAmount = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.CachedTaxAmount + paybill.PurchaseOrder.CachedAmount : decimal.Zero,
                        InvoiceTotalAmountForeign = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.CachedTaxAmountForeign + paybill.PurchaseOrder.CachedAmountForeign : decimal.Zero,
                        InvoiceTotalDebits = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.CachedAmount + paybill.PurchaseOrder.CachedTaxAmount - paybill.Amount : decimal.Zero,
                        InvoiceTotalDebitsForeign = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.CachedAmountForeign + paybill.PurchaseOrder.CachedTaxAmountForeign - paybill.AmountForeign : decimal.Zero,
                        ForeignCurrencyId = foreignCurrencyId,
                        Purchase = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.Description : string.Empty,
                        Suppliers = paybill.PurchaseOrder != null ? paybill.PurchaseOrder.ReferenceForCard : string.Empty,
                        Id = paybill.LineNumber,
                        CurrencyCode = paybill.PurchaseOrder?.ForeignCurrencyCode ?? localCurrencyCode
                    };
                    return frmRALine;
                }).ToList();

            // These lines use a positional constructor, so the argument order must match its
            // parameters. PropertyLotOrDevelopmentProjectStage is dereferenced without a null
            // check, so a link without it throws NullReferenceException. The third argument is the
            // stage account number, extended with "-" and the lot reference when a lot exists:
            // account A1 with lot L7 gives "A1-L7". The currency code comes from the link itself,
            // with no fallback to localCurrencyCode.
            var payBillsFromPEL =
                purchaseEventsToPayBillList.Select(paybill => new FrmRemittanceAdviceLine
                (
                    paybill.Amount,
                    paybill.AmountForeign,
                    paybill.PropertyLotOrDevelopmentProjectStage.PropertyLot != null ? paybill.PropertyLotOrDevelopmentProjectStage.AccountNumber + "-" + paybill.PropertyLotOrDevelopmentProjectStage.PropertyLot.LotReference : paybill.PropertyLotOrDevelopmentProjectStage.AccountNumber,
                    paybill.PropertyLotOrDevelopmentProjectStage.PropertyLot?.LotNumberReference.ToString() ?? string.Empty,
                    paybill.PurchaseEvent != null ? paybill.PurchaseEvent.Description.ToString() : string.Empty,
                    paybill.CurrencyCode,
                    sumReturnTotalAmountByPurchaseEvent.ContainsKey(paybill.PayBillToPurchaseEvent_PurchaseEvent_Id) ? sumReturnTotalAmountByPurchaseEvent[paybill.PayBillToPurchaseEvent_PurchaseEvent_Id].Amounts : default(decimal?),
                    sumReturnTotalAmountByPurchaseEvent.ContainsKey(paybill.PayBillToPurchaseEvent_PurchaseEvent_Id) ? sumReturnTotalAmountByPurchaseEvent[paybill.PayBillToPurchaseEvent_PurchaseEvent_Id].AmountsForeign : default(decimal?),
                    paybill.PropertyLotOrDevelopmentProjectStage.ProjectId,
                    paybill.PropertyLotOrDevelopmentProjectStage.ProjectStageId,
                    paybill.PayBillToPurchaseEvent_PropertyLotOrDPStage_Id,
                    paybill.ProjectNumber,
                    paybill.PropertyLotId,
                    paybill.PropertyLotOrDevelopmentProjectStage.StageNumber
                )).ToList();

            // Concat keeps all purchase-order lines ahead of the purchase-event lines in the
            // returned list.
            return payBillsFromPOL.Concat(payBillsFromPEL).ToList();
        }
    }
}
