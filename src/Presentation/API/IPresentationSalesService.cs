/*
 * Declares the queries behind sales windows and printed sales forms. They cover register lists,
 * discounts, order payment totals, back orders, card balances, and the rows for invoices, packing
 * slips, labels, statements, receipts and mailing labels. Form queries take an
 * IFormFilterParameters object. The item, service, professional and time billing layouts each
 * reuse one header type across their invoice, packing slip and label output.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.MPS.ImportAssist;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.MailingLabels;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the sales of a company file: the sales register, discounts, and the printed invoices,
    /// statements, receipts and mailing labels.
    /// </summary>
    public interface IPresentationSalesService : IService
    {
        /// <summary>
        /// GetSaleSummary and GetReceivePaymentSummary take no arguments, unlike the register
        /// queries below, which take a card and dates.
        /// </summary>
        IEnumerable<ISaleSummary> GetSaleSummary();

        IEnumerable<IReceivePaymentSummary> GetReceivePaymentSummary();

        IEnumerable<IFrmReceiptsSummary> GetReceiptsSummary(IFormFilterParameters parameters);

        decimal? GetDiscountOrderTotal(int saleOrderId);

        IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int saleOrderId);

        /// <summary>
        /// Only the invoice summary takes an InvoiceStatus; the returns summary takes only the
        /// card.
        /// </summary>
        IEnumerable<ISaleRegisterSummary> GetSaleInvoiceSummary(int? cardId, DateTime? from, DateTime? to , InvoiceStatus status);

        IEnumerable<ISaleRegisterSummary> GetSaleOrderSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<ISaleRegisterSummary> GetSaleQuoteSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<ISaleRegisterSummary> GetSaleOrderAndQuoteSummary(int? cardId, DateTime? from, DateTime? to);

        IEnumerable<ISaleRegisterSummary> GetSaleReturnsSummary(int? cardId);

        ISaleDiscountSummary GetSaleEventDiscountById(int id);

        ISaleDiscountSummary GetSaleOrderDiscountById(int id);

        /// <summary>
        /// Open and closed discounts each come as an overload with a nullable category and one
        /// without it.
        /// </summary>
        IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardID, int? categoryId);

        IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardID);

        IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardID, int? categoryId);

        IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardID);

        /// <summary>
        /// Discount totals come in local and Foreign forms for event and order ids. They are
        /// nullable, so callers must handle a missing total.
        /// </summary>
        decimal? GetSaleEventDiscountAmount(IEnumerable<int> saleEventIds);

        decimal? GetSaleEventDiscountAmountForeign(IEnumerable<int> purchaseEventIds);

        decimal? GetSaleOrderDiscountAmount(IEnumerable<int> saleOrderIds);

        decimal? GetSaleOrderDiscountAmountForeign(IEnumerable<int> purchaseOrderIds);

        IBackOrderListSummary GetBackOrderListSummary();

        IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity);

        IEnumerable<IFrmMailingLabelSummary> GetMailingLabelSummary(IFormFilterParameters parameters);

        /// <summary>
        /// Item, service, professional and time billing forms each return their own header type,
        /// and the packing slip and label queries below return those same types.
        /// </summary>
        IEnumerable<IFrmItemInvoiceHeader> GetPrePrintedItemInvoice(IFormFilterParameters parameters);

        IEnumerable<IFrmServiceInvoiceHeader> GetServiceInvoice(IFormFilterParameters parameters);

        IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalInvoiceNew(IFormFilterParameters parameters);

        IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingInvoice(IFormFilterParameters parameters);

        IEnumerable<IFrmItemInvoiceHeader> GetItemPackingSlip(IFormFilterParameters parameters);

        IEnumerable<IFrmServiceInvoiceHeader> GetServicePackingSlip(IFormFilterParameters parameters);

        IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalPackingSlip(IFormFilterParameters parameters);

        IEnumerable<IFrmItemInvoiceHeader> GetItemLabel(IFormFilterParameters parameters);

        IEnumerable<IFrmServiceInvoiceHeader> GetServiceLabel(IFormFilterParameters parameters);

        IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalLabel(IFormFilterParameters parameters);

        IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingLabel(IFormFilterParameters parameters);

        /// <summary>
        /// The activity statement takes a fromDate that the invoice statement lacks. Both share the
        /// upToStmtDate, zero balance and ageing period flags.
        /// </summary>
        IEnumerable<IFrmStatementInvoiceSummary> GetInvoiceStatement(IFormFilterParameters parameters , DateTime stmtDate, bool upToStmtDate , bool includeZeroBalance, bool useDafaultAgeingPeriods);

        IEnumerable<IFrmStatementInvoiceSummary> GetStatementActivity(IFormFilterParameters parameters , DateTime fromDate, DateTime stmtDate, bool upToStmtDate , bool includeZeroBalance, bool useDafaultAgeingPeriods);

        /// <summary>
        /// Takes the event id as a string, not an int.
        /// </summary>
        IEnumerable<IImportAssistSaleSummary> GetInvoiceSummary(string eventId);

        /// <summary>
        /// Card queries take a required card id; the sale summary adds optional dates and an
        /// InvoiceStatus.
        /// </summary>
        ICardSaleSummary GetCardSaleSummary(int cardId, DateTime? from, DateTime? to , InvoiceStatus invoiceStatus);

        ICard GetCard(int cardId);

        ICardBalanceAndHistory GetCardBalanceAndHistory(int cardId);
    }
}
