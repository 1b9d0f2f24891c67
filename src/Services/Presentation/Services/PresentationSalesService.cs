/*
 * Answers sales-related presentation queries for a single company file, mostly by forwarding each
 * call to one repository built in the constructor over that same company file. Almost every public
 * method hands its arguments to the repository with little or no change and returns its result.
 * GetCardSaleSummary is the exception: it combines several of these queries for one card and adds
 * services obtained from the company file's application. Card, balance-history and receive-payment
 * services are created fresh on each call through the application rather than kept in fields.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Entities.Lines;
    using VALNEVIK.Huxley.API.Services.Accounting;
    using VALNEVIK.Huxley.API.Services.Entities;
    using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities.MPS.ImportAssist;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.MailingLabels;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
    using VALNEVIK.Huxley.ServiceModel;
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

    /// <summary>
    /// Registers this class as the implementation of IPresentationSalesService under the
    /// WithFinance product code, and marks the same interface as its endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationSalesService), ProductCode.WithFinance)]
    [EndpointContract(typeof(IPresentationSalesService))]
    public class PresentationSalesService : IPresentationSalesService
    {
        /// <summary>
        /// Built once per service instance over the same company file, then shared by nearly every
        /// query method below.
        /// </summary>
        private readonly PresentationSalesRepository _presentationSalesRepository;

        /// <summary>
        /// CompanyFile must be assigned before the repository is built, because the repository
        /// receives the property; swapping the two lines would hand it null.
        /// </summary>
        public PresentationSalesService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
            _presentationSalesRepository = new PresentationSalesRepository(CompanyFile);
        }

        /// <summary>
        /// Read through CompanyFile on every access, so it always matches the company file given to
        /// the constructor.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Only the constructor sets this; every repository and created service below works against
        /// it.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        public IEnumerable<ISaleSummary> GetSaleSummary()
        {
            return _presentationSalesRepository.GetSaleSummary();
        }

        public IEnumerable<IReceivePaymentSummary> GetReceivePaymentSummary()
        {
            return _presentationSalesRepository.GetReceivePaymentSummary();
        }

        public IEnumerable<IFrmReceiptsSummary> GetReceiptsSummary(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetReceiptsSummary(parameters);
        }

        public decimal? GetDiscountOrderTotal(int saleOrderId)
        {
            return _presentationSalesRepository.GetDiscountOrderTotal(saleOrderId);
        }

        public IOrderTotalPaymentAndGainLoss GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(int saleOrderId)
        {
            return _presentationSalesRepository.GetTotalPaymentTowardsOrderInLocalWithOptionalMigratedGainLoss(saleOrderId);
        }

        public IEnumerable<ISaleRegisterSummary> GetSaleInvoiceSummary(int? cardId, DateTime? from, DateTime? to
                                                                       , InvoiceStatus status)
        {
            return _presentationSalesRepository.GetSaleInvoiceSummary(cardId, from, to, status);
        }

        public IEnumerable<ISaleRegisterSummary> GetSaleOrderSummary(int? cardId, DateTime? from, DateTime? to)
        {
            return _presentationSalesRepository.GetSaleOrderSummary(cardId, from, to);
        }

        public IEnumerable<ISaleRegisterSummary> GetSaleQuoteSummary(int? cardId, DateTime? from, DateTime? to)
        {
            return _presentationSalesRepository.GetSaleQuoteSummary(cardId, from, to);
        }

        public IEnumerable<ISaleRegisterSummary> GetSaleOrderAndQuoteSummary(int? cardId, DateTime? from, DateTime? to)
        {
            return _presentationSalesRepository.GetSaleOrderAndQuoteSummary(cardId, from, to);
        }

        public IEnumerable<ISaleRegisterSummary> GetSaleReturnsSummary(int? cardId)
        {
            return _presentationSalesRepository.GetSaleReturnsSummary(cardId);
        }

        public ISaleDiscountSummary GetSaleEventDiscountById(int id)
        {
            return _presentationSalesRepository.GetSaleEventDiscountById(id);
        }

        public ISaleDiscountSummary GetSaleOrderDiscountById(int id)
        {
            return _presentationSalesRepository.GetSaleOrderDiscountById(id);
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardID, int? categoryId)
        {
            // This overload passes true together with the category id, and calls ToList so the
            // query runs here and the caller receives a materialised list.
            return _presentationSalesRepository.GetSaleOpenDiscount(cardID, true, categoryId).ToList();
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardID)
        {
            // Without a category, the repository's default overload is used and its sequence is
            // returned as is, with no ToList.
            return _presentationSalesRepository.GetSaleOpenDiscount(cardID);
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardID, int? categoryId)
        {
            // Like the open-discount overload, this passes true with the category id, but it does
            // not call ToList, so the caller gets the repository's sequence unchanged.
            return _presentationSalesRepository.GetSaleClosedDiscount(cardID, true, categoryId);
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardID)
        {
            return _presentationSalesRepository.GetSaleClosedDiscount(cardID);
        }

        public decimal? GetSaleEventDiscountAmount(IEnumerable<int> saleEventIds)
        {
            return _presentationSalesRepository.GetSaleEventDiscountAmount(saleEventIds);
        }

        /// <summary>
        /// Builds a separate repository over the same company file for this call instead of using
        /// the shared field; the ids are passed through as given.
        /// </summary>
        public decimal? GetSaleEventDiscountAmountForeign(IEnumerable<int> purchaseEventIds)
        {
            return new PresentationSalesRepository(CompanyFile).GetSaleEventDiscountAmountForeign(purchaseEventIds);
        }

        public decimal? GetSaleOrderDiscountAmount(IEnumerable<int> saleOrderIds)
        {
            return _presentationSalesRepository.GetSaleOrderDiscountAmount(saleOrderIds);
        }

        public decimal? GetSaleOrderDiscountAmountForeign(IEnumerable<int> purchaseOrderIds)
        {
            // Same pattern as the event variant: a repository created just for this call, with the
            // ids forwarded unchanged.
            return new PresentationSalesRepository(CompanyFile).GetSaleOrderDiscountAmountForeign(purchaseOrderIds);
        }

        public IBackOrderListSummary GetBackOrderListSummary()
        {
            return _presentationSalesRepository.GetBackOrderListSummary();
        }

        public IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity)
        {
            return _presentationSalesRepository.GetBuildOrBuySummary(itemId, locationId, quantity);
        }
        
        public IEnumerable<IFrmMailingLabelSummary> GetMailingLabelSummary(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetMailingLabelSummary(parameters);
        }
        
        public IEnumerable<IFrmItemInvoiceHeader> GetPrePrintedItemInvoice(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetPrePrintedItemInvoice(parameters);
        }
        
        public IEnumerable<IFrmServiceInvoiceHeader> GetServiceInvoice(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetServiceInvoice(parameters);
        }
        
        public IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalInvoiceNew(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetProfessionalInvoice(parameters);
        }
        
        public IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingInvoice(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetTimeBillingInvoice(parameters);
        }
        
        public IEnumerable<IFrmItemInvoiceHeader> GetItemPackingSlip(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetItemPackingSlip(parameters);
        }
        
        public IEnumerable<IFrmServiceInvoiceHeader> GetServicePackingSlip(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetServicePackingSlip(parameters);
        }
        
        public IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalPackingSlip(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetProfessionalPackingSlip(parameters);
        }
        
        public IEnumerable<IFrmItemInvoiceHeader> GetItemLabel(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetItemLabel(parameters);
        }
        
        public IEnumerable<IFrmServiceInvoiceHeader> GetServiceLabel(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetServiceLabel(parameters);
        }
        
        public IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalLabel(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetProfessionalLabel(parameters);
        }
        
        public IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingLabel(IFormFilterParameters parameters)
        {
            return _presentationSalesRepository.GetTimeBillingLabel(parameters);
        }
        
        public IEnumerable<IFrmStatementInvoiceSummary> GetInvoiceStatement(IFormFilterParameters parameters
                                                                          , DateTime stmtDate, bool upToStmtDate
                                                                          , bool includeZeroBalance, 
                                                                            bool useDafaultAgeingPeriods)
        {
            // Every flag, including useDafaultAgeingPeriods, is forwarded to the repository
            // unchanged; this layer interprets none of them.
            return _presentationSalesRepository
                .GetInvoiceStatement(parameters, stmtDate, upToStmtDate, includeZeroBalance, useDafaultAgeingPeriods);
        }
        
        public IEnumerable<IFrmStatementInvoiceSummary> GetStatementActivity(IFormFilterParameters parameters
                                                                           , DateTime fromDate, DateTime stmtDate, bool upToStmtDate
                                                                           , bool includeZeroBalance, 
                                                                            bool useDafaultAgeingPeriods)
        {
            // Same as GetInvoiceStatement, plus a fromDate that starts the activity range ending
            // at stmtDate.
            return _presentationSalesRepository.GetStatementActivity(parameters, fromDate, stmtDate, upToStmtDate, 
                                                                     includeZeroBalance, useDafaultAgeingPeriods);
        }

        public IEnumerable<IImportAssistSaleSummary> GetInvoiceSummary(string eventId)
        {
            return _presentationSalesRepository.GetInvoiceSummary(eventId);
        }

        /// <summary>
        /// Builds one summary object for a card by calling this class's own query methods. The date
        /// range and status apply only to invoices, and the dates also apply to orders. Returns and
        /// discounts are filtered by card alone.
        /// </summary>
        public ICardSaleSummary GetCardSaleSummary(int cardId, DateTime? from, DateTime? to
                                                   , InvoiceStatus invoiceStatus)
        {
            ICardSaleSummary cardSaleSummary = new CardSaleSummary();
            // A new card service is created for this lookup; the card is fetched by id.
            cardSaleSummary.Card = GetIntCardService().GetItemById(cardId);
            cardSaleSummary.SaleReturnsSummary = GetSaleReturnsSummary(cardId);
            cardSaleSummary.SaleOpenInvoicesSummary = GetSaleInvoiceSummary(cardId, from, to, invoiceStatus);
            cardSaleSummary.SaleOrdersSummary = GetSaleOrderSummary(cardId, from, to);
            // These use the overloads without a category, so the repository's default discount
            // queries apply.
            cardSaleSummary.SaleOpenDiscountsSummary = GetSaleOpenDiscount(cardId);
            cardSaleSummary.SaleClosedDiscountsSummary = GetSaleClosedDiscount(cardId);
            
            // Starts from an empty list so each Union has a non-null source, and null summaries
            // are skipped. Union drops duplicates using the element type's equality, so a discount
            // found in both open and closed appears once; for example, 2 open plus 1 distinct
            // closed gives 3 entries.
            IEnumerable<ISaleDiscountSummary> saleDiscountForSale = new List<ISaleDiscountSummary>();
            if (cardSaleSummary.SaleOpenDiscountsSummary != null)
                saleDiscountForSale = saleDiscountForSale.Union(cardSaleSummary.SaleOpenDiscountsSummary);
            if (cardSaleSummary.SaleClosedDiscountsSummary != null)
                saleDiscountForSale = saleDiscountForSale.Union(cardSaleSummary.SaleClosedDiscountsSummary);
            
            // The lists are attached to the summary before the loop fills them, so the loop's
            // additions show up through the summary's properties, which hold the same list
            // objects.
            List<IReceivePaymentToSaleEventLine> saleEventsForSelectedSupplier
                = new List<IReceivePaymentToSaleEventLine>();
            cardSaleSummary.NewReceivePaymentToSaleEventLines = saleEventsForSelectedSupplier;
            
            List<IReceivePaymentToSaleOrderLine> saleOrdersForSelectedSupplier
                = new List<IReceivePaymentToSaleOrderLine>();
            cardSaleSummary.NewReceivePaymentToSaleOrderLines = saleOrdersForSelectedSupplier;
            
            // Enumerating the Union here runs the combined open and closed sequences once. Each
            // discount adds one blank line, and nothing from the discount is copied into it. For
            // example, 2 invoice-type discounts and 1 of another type give 2 sale event lines and
            // 1 sale order line.
            foreach (ISaleDiscountSummary saleD in saleDiscountForSale)
            {
                // Only SaleRegisterType.Invoice takes the event branch; every other sale type
                // becomes an order line. Each iteration creates a new receive-payment service.
                if (saleD.SaleType == SaleRegisterType.Invoice)
                    saleEventsForSelectedSupplier.Add(GetReceivePaymentService().GetNewSaleEventLine());
                else
                    saleOrdersForSelectedSupplier.Add(GetReceivePaymentService().GetNewSaleOrderLine());
            }
            // Returned with both line lists filled, even when they are empty because no discounts
            // were found.
            return cardSaleSummary;
        }

        public ICard GetCard(int cardId)
        {
            // Uses the same freshly created card service lookup as GetCardSaleSummary.
            return GetIntCardService().GetItemById(cardId);
        }

        public ICardBalanceAndHistory GetCardBalanceAndHistory(int cardId)
        {
            // Looked up by card id through a balance-and-history service created just for this
            // call.
            return GetBalanceHistoryService().GetItemByCardId(cardId);
        }

        /// <summary>
        /// Each call asks the application for a new service bound to this company file; nothing is
        /// cached between calls.
        /// </summary>
        private ICardBalanceAndHistoryService GetBalanceHistoryService()
        {
            return CompanyFile.Application.CreateService<ICardBalanceAndHistoryService>(CompanyFile);
        }

        /// <summary>
        /// Created per call in the same way, bound to this service's company file.
        /// </summary>
        private IIntCardService GetIntCardService()
        {
            return CompanyFile.Application.CreateService<IIntCardService>(CompanyFile);
        }

        /// <summary>
        /// Created per call; GetCardSaleSummary calls this once per discount inside its loop.
        /// </summary>
        private IReceivePaymentEventService GetReceivePaymentService()
        {
            return CompanyFile.Application.CreateService<IReceivePaymentEventService>(CompanyFile);
        }
    }
}
