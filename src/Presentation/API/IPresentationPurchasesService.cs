/*
 * Declares the queries behind purchase windows and printed purchase forms. They cover register
 * lists, amounts for a card, discount lookups, order payment totals, and the rows for laser
 * cheques, remittance advices and purchase orders. Register and amount queries are keyed by an
 * optional card id and dates, discount queries by record ids or a card, and form queries by an
 * IFormFilterParameters object.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the purchases of a company file: the purchases register, discounts, and the printed
    /// purchase forms, remittance advices and laser cheques.
    /// </summary>
    public interface IPresentationPurchasesService : IService
    {
        /// <summary>
        /// Only the invoice summary takes an InvoiceStatus. The order, quote and combined summaries
        /// take the card and dates alone, and the returns summary takes only the card.
        /// </summary>
        IEnumerable<IPurchaseRegisterSummary> GetPurchaseInvoiceSummary(int? cardId, DateTime? from, DateTime? to, InvoiceStatus status);

        IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<IPurchaseRegisterSummary> GetPurchaseQuoteSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderAndQuoteSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<IPurchaseRegisterSummary> GetPurchaseReturnsSummary(int? cardId);

        /// <summary>
        /// Both amounts come back as a plain, non-nullable decimal for an optional card id.
        /// </summary>
        decimal GetOutStandingAmount(int? cardId);

        decimal GetAmountDue(int? cardId);

        IEnumerable<IBaseBusinessEventSummary> GetEventSummariesForPurchases(int? cardId, bool includeClosedLines);

        decimal? GetDiscountOrderTotal(int purchaseOrderId);

        IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int purchaseOrderId);

        IPurchaseDiscountSummary GetPurchaseEventDiscountById(int id);

        /// <summary>
        /// The batch forms of the by-id discount lookups take a set of nullable ids.
        /// </summary>
        IEnumerable<IPurchaseDiscountSummary> GetPurchaseEventDiscountByIds(IEnumerable<int?> ids);

        IPurchaseDiscountSummary GetPurchaseOrderDiscountById(int id);

        IEnumerable<IPurchaseDiscountSummary> GetPurchaseOrderDiscountByIds(IEnumerable<int?> ids);

        /// <summary>
        /// The open discount queries come as an overload with a nullable category and one without
        /// it. GetPurchaseOpenDiscountEvents instead gives categoryId a default of null.
        /// </summary>
        IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscountEvents(int cardID, int? categoryId = null);

        IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscount(int cardID, int? categoryId);

        IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscount(int cardID);

        IEnumerable<IPurchaseDiscountSummary> GetPurchaseClosedDiscount(int cardID, int? categoryId);

        IEnumerable<IPurchaseDiscountSummary> GetPurchaseClosedDiscount(int cardID);

        /// <summary>
        /// Each total comes in a local and a Foreign form, keyed by event or order ids. The totals
        /// are nullable, so a caller must handle a missing value.
        /// </summary>
        decimal? GetPurchaseEventDiscountAmount(IEnumerable<int> purchaseEventIds);

        decimal? GetPurchaseEventDiscountAmountForeign(IEnumerable<int> purchaseEventIds);

        decimal? GetPurchaseOrderDiscountAmount(IEnumerable<int> purchaseOrderIds);

        decimal? GetPurchaseOrderDiscountAmountForeign(IEnumerable<int> purchaseOrderIds);

        IEnumerable<IFrmLaserCheque> GetLaserChequeDetails(IFormFilterParameters parameters);

        IEnumerable<IFrmLaserChequeRegular> GetLaserChequeRegularDetails(IFormFilterParameters parameters);

        IEnumerable<IFrmLaserChequePayable> GetLaserChequePayableDetails(IFormFilterParameters parameters);

        IEnumerable<IFrmLaserChequeRefund> GetLaserChequeRefundDetails(IFormFilterParameters parameters);

        /// <summary>
        /// Takes a single id and returns one row, unlike the other laser cheque queries, which take
        /// filter parameters and return a set.
        /// </summary>
        IFrmLaserChequePayCheque GetLaserChequePayChequeDetails(int Id);

        IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceSpendMoney(IFormFilterParameters parameters);

        IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdvicePayBills(IFormFilterParameters parameters);

        IEnumerable<IFrmServicePurchaseOrder> GetServicePurchaseOrder(IFormFilterParameters parameters);

        IEnumerable<IFrmProfessionalPurchaseOrder> GetProfessionalPurchaseOrder(IFormFilterParameters parameters);

        IEnumerable<IFrmItemPurchaseOrder> GetItemPurchaseOrder(IFormFilterParameters parameters);

        IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity);
    }
}
