/*
 * Provides the data queries behind the screens that print and email cheques, remittance advices,
 * statements, invoices, purchase orders and receipts. The repository half builds the receipt query
 * from a date range and event types. It also decides whether a record shows in a print or email
 * list, based on its delivery flags and printed state. The service half keeps only the company
 * file it was built with. Each of its methods creates a fresh repository over that file and
 * returns that repository's result, so no other state is carried between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPrintEmailRepository
    {

        /// <summary>
        /// Filters the receipts using the filter with the correct business event type and the created by screen event property on the event.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="dataContext">The data context.</param>
        /// <returns>IQueryable PFBusinessEvents</returns>
        private static IQueryable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent> GetReceiptsQuery(IReceiptSummaryFilter filter, IEFFlatPresentationContext dataContext)
        {
            // The result holds every event property type id except the integer one. Inside the
            // query, a CreatedByScreen property only blocks a cash receipt when its Type is absent
            // from this list, which in practice limits the match to the integer property type. It
            // is built as a list first so the query can test membership with Contains.
            var excludeEventProperties = PEventProperty.PEventProperty_TypeIds
                .Where(a => a != PEventPropertyInt.PEventPropertyInt_TypeId).ToList();
            // The date range applies to both event types. The created-by-screen exclusion applies
            // only to cash receipt events.
            return dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent>()
                    .Where(be => 
                        (filter.ReceiptsDatedFrom == null || be.DateOccurred >= filter.ReceiptsDatedFrom) 
                        && (filter.ReceiptsDatedTo == null || be.DateOccurred <= filter.ReceiptsDatedTo) 
                        && ((be.Type == PCashReceiptEvent.PCashReceiptEvent_TypeId 
                        && !be.EventProperty.Any(@_ => @_.Name == EventPropertyKeys.CreatedByScreen 
                            && @_.ValueInt == 185 
                            && !excludeEventProperties.Contains(@_.Type))) || be.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId));
        }

        /// <summary>
        /// Decides whether a record appears in the list for targetAction (printing or emailing).
        /// deliveryIntention and deliveryAction are treated as bit masks and tested against the
        /// integer value of targetAction. isShowPrinted widens the result to include records that
        /// are already done or have no stated intention.
        /// </summary>
        private bool IsShowPrintedOrEmailedRecordViaFilter(DocumentAction targetAction, bool isShowPrinted, int? deliveryAction, int? deliveryIntention, bool printed)
        {
            // A record with neither mask set has no delivery preference. It can only be listed for
            // printing, never for any other action.
            if (!deliveryAction.HasValue && !deliveryIntention.HasValue)
            {
                if(targetAction != DocumentAction.Printed)
                {
                    return false;
                }

                // For example, a record not yet printed is listed for printing even when
                // isShowPrinted is false. Once printed, it appears only if isShowPrinted is true.
                return isShowPrinted || !printed;
            }

            // A record already printed is judged for printing by isShowPrinted alone, whatever its
            // masks say. This check must come before the mask test, or an intention to print would
            // keep printed records listed.
            if (targetAction == DocumentAction.Printed && printed)
            {
                return isShowPrinted;
            }

            // At least one mask is present here. A missing one counts as 0, meaning no bits set,
            // so the bitwise tests below stay valid.
            if (!deliveryAction.HasValue)
            {
                deliveryAction = 0;
            }
            if (!deliveryIntention.HasValue)
            {
                deliveryIntention = 0;
            }
            // The record is listed if its intention includes the target bit. When isShowPrinted is
            // true, it is also listed if the target bit was already actioned, or if it has no
            // intention at all. For example, with intention 0 and action 0 the result is false
            // when isShowPrinted is false and true when it is true.
            return (deliveryIntention.Value & (int)targetAction) != 0 || (isShowPrinted && ((deliveryAction.Value & (int)targetAction) != 0 || deliveryIntention.Value == 0));
        }
    }

    /// <summary>
    /// Service for printing
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationPrintEmailService), ProductCode.Unspecified, ComplianceRegion.Unspecified)]
    [EndpointContract(typeof(IPresentationPrintEmailService))]
    public class PresentationPrintEmailService : IPresentationPrintEmailService
    {
        /// <summary>
        /// Constructor, taking the CompanyFile object representing the company file that we will be working with.
        /// </summary>
        /// <param name="companyFile"></param>
        public PresentationPrintEmailService(ICompanyFile companyFile)
        {
            // No null check is made here. Reading Application dereferences CompanyFile, so a null
            // argument only fails when Application is first read.
            this.CompanyFile = companyFile;
        }

        /// <summary>
        /// Application object representing the domain application (or instance)
        /// </summary>
        public IApplication Application => this.CompanyFile.Application;

        /// <summary>
        /// CompanyFile object representing the company file that we are working with
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }
      
        /// <summary>
        /// Like every method below, this creates a new repository over CompanyFile and passes each
        /// argument through unchanged. Nothing from one call is reused in the next.
        /// </summary>
        public IEnumerable<IPrintingChequeSummary> GetPrintingChequeSummaries(int? accountId, string chequeFromId, string chequeToId, ChequeTypeFilter chequeTypeFilter, DateTime? fromDate, DateTime? toDate, bool selectUnprintedOnly)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile );
            return dataAccess.GetPrintingChequeSummaries(accountId, chequeFromId, chequeToId, chequeTypeFilter, fromDate, toDate, selectUnprintedOnly);
        }
        /// <summary>
        /// The pay-bills, refunds and cash-payments variants take the same card, cheque range,
        /// custom list, date and identifier arguments. Only the repository method they reach
        /// differs.
        /// </summary>
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceSummaryForPayBills(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceSummaryForRefunds(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }
        /// <summary>
        /// The cash-payments variant also passes propertyName and propertyValue through to the
        /// repository.
        /// </summary>
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceSummaryForCashPayments(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue);
        }


        /// <summary>
        /// The email summaries mirror the three print-advice methods above, with the same
        /// arguments, but return the email summary type.
        /// </summary>
        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceEmailSummaryForPayBills(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }
        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceEmailSummaryForRefunds(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }
        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintAdviceEmailSummaryForCashPayments(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue);
        }
     
        /// <summary>
        /// Statement summaries take a single filter object rather than separate arguments. The
        /// activities and invoices forms each reach their own repository method.
        /// </summary>
        public IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForActivities(IStatementSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintStatementSummaryForActivities(filter);
        }
        public IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForInvoices(IStatementSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintStatementSummaryForInvoices(filter);
        }

        /// <summary>
        /// The email forms of the statement summaries use the same filter as the print forms.
        /// </summary>
        public IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForActivities(IStatementSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintStatementEmailSummaryForActivities(filter);
        }
        public IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForInvoices(IStatementSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintStatementEmailSummaryForInvoices(filter);
        }

        /// <summary>
        /// The invoice email and print summaries share the IInvoiceSummaryFilter type.
        /// </summary>
        public IEnumerable<IPrintInvoicesEmailSummary> GetEmailSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetEmailSummaryForInvoices(filter);
        }

        public IEnumerable<IPrintInvoicesSummary> GetPrintSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintSummaryForInvoices(filter);
        }

        /// <summary>
        /// The purchase order email and print summaries share the IPurchaseSummaryFilter type.
        /// </summary>
        public IEnumerable<IPrintPurchasesEmailSummary> GetEmailSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetEmailSummaryForPurchaseOrders(filter);
        }

        public IEnumerable<IPrintPurchasesSummary> GetPrintSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintSummaryForPurchaseOrders(filter);
        }

        /// <summary>
        /// In the repository class, GetReceiptsQuery shows which business events count as receipts
        /// for an IReceiptSummaryFilter. They are cash receipts not marked by CreatedByScreen, plus
        /// received payments, within the filter's dates.
        /// </summary>
        public IEnumerable<IPrintReceiptsSummary> GetPrintReceipts(IReceiptSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetPrintReceipts(filter);
        }

        /// <summary>
        /// Returns a new purchase filter created by the repository, so callers can fill it in and
        /// pass it to the purchase order summary methods.
        /// </summary>
        public IPurchaseSummaryFilter GetNewPurchaseSummaryFilterDTO()
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetNewPurchaseSummaryFilterDTO();
        }

        /// <summary>
        /// The receipt email list takes the same IReceiptSummaryFilter as GetPrintReceipts.
        /// </summary>
        public IEnumerable<IPrintReceiptsEmailSummary> GetEmailReceipts(IReceiptSummaryFilter filter)
        {
            var dataAccess = new PresentationPrintEmailRepository(this.CompanyFile);
            return dataAccess.GetEmailReceipts(filter);
        }
    }
}
