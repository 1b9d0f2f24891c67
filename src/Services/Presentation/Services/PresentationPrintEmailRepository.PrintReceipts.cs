/*
 * Builds filtered queries for purchase quotes and purchase orders, and produces the list of
 * receipts to print. The two purchase helpers return unexecuted IQueryable results that combine a
 * date range, a card, a status and a line type. GetPrintReceipts opens a flat data context and
 * takes the base receipt query from GetReceiptsQuery. It projects the needed columns, fetches the
 * rows, applies the printed or emailed check in memory and maps each row to a PrintReceiptSummary.
 * It then narrows the result by receipt number when a range is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPrintEmailRepository
    {
        /// <summary>
        /// Each optional bound (date from, date to, card) is ignored when null. If the status is
        /// neither IETypeAll nor Unprinted, or the purchase type is none of Service, Other or
        /// Professional, no quote matches. A quote is kept when any of its lines has the type id
        /// for the chosen purchase type, so with Service, a quote with one service line among item
        /// lines still matches.
        /// </summary>
        private IQueryable<PPurchaseQuote> GetPurchaseQuotes(IEFPresentationContext dataContext, IPurchaseSummaryFilter filter)
        {
            return dataContext.GetTable<PPurchaseQuote>()
                              .Where(be => (!filter.PurchasesDatedFrom.HasValue || be.DateOccurred >= filter.PurchasesDatedFrom) &&
                                (!filter.PurchasesDatedTo.HasValue || be.DateOccurred <= filter.PurchasesDatedTo) &&
                                (!filter.CardId.HasValue || be.CardId == filter.CardId) &&
                                (filter.PurchaseStatus == PurchaseStatusTypes.IETypeAll || filter.PurchaseStatus == PurchaseStatusTypes.Unprinted) &&
                                ((filter.PurchaseType == PurchaseTypes.Service && be.PurchaseQuoteLine.Any(x => x.Type == PPurchaseQuoteLine.PPurchaseQuoteLine_TypeId)) ||
                                 (filter.PurchaseType == PurchaseTypes.Other && be.PurchaseQuoteLine.Any(x => x.Type == PPurchaseQuoteItemLine.PPurchaseQuoteItemLine_TypeId)) ||
                                 (filter.PurchaseType == PurchaseTypes.Professional && be.PurchaseQuoteLine.Any(x => x.Type == PPurchaseQuoteProfessionalLine.PPurchaseQuoteProfessionalLine_TypeId)))
                                );
        }

        /// <summary>
        /// Works like GetPurchaseQuotes, but only rows whose Status is 0 are considered, and the
        /// accepted filter statuses are IETypeAll or Unfilled.
        /// </summary>
        private IQueryable<PPurchaseOrder> GetPurchaseOrders(IEFPresentationContext dataContext, IPurchaseSummaryFilter filter)
        {
            return dataContext.GetTable<PPurchaseOrder>()
                              .Where(be => be.Status == 0 &&
                                (!filter.PurchasesDatedFrom.HasValue || be.DateOccurred >= filter.PurchasesDatedFrom) &&
                                (!filter.PurchasesDatedTo.HasValue || be.DateOccurred <= filter.PurchasesDatedTo) &&
                                (!filter.CardId.HasValue || be.CardId == filter.CardId) &&
                                (filter.PurchaseStatus == PurchaseStatusTypes.IETypeAll || filter.PurchaseStatus == PurchaseStatusTypes.Unfilled) &&
                                ((filter.PurchaseType == PurchaseTypes.Service && be.PurchaseOrderLine.Any(x => x.Type == PPurchaseOrderLine.PPurchaseOrderLine_TypeId)) ||
                                 (filter.PurchaseType == PurchaseTypes.Other && be.PurchaseOrderLine.Any(x => x.Type == PPurchaseOrderItemLine.PPurchaseOrderItemLine_TypeId)) ||
                                 (filter.PurchaseType == PurchaseTypes.Professional && be.PurchaseOrderLine.Any(x => x.Type == PPurchaseOrderProfessionalLine.PPurchaseOrderProfessionalLine_TypeId)))
                                );
        }

        #region "IReceiptsProcessingRepository"
        /// <summary>
        /// Gets the receipts to print
        /// </summary>
        public IEnumerable<IPrintReceiptsSummary> GetPrintReceipts(IReceiptSummaryFilter filter)
        {
            // Everything the caller gets is materialized by ToList before this block ends, because
            // the context is disposed when the block exits.
            using (IEFFlatPresentationContext flatDataContext = CreateEFFlatDataContext())
            {
                var query = GetReceiptsQuery(filter, flatDataContext);//apply the joins and common conditions.

                // The projection runs in the query, with null amounts counted as 0 (amount 100
                // with null tax gives 100). ToList then fetches the rows, so the
                // IsShowPrintedOrEmailedRecordViaFilter check and the mapping run in memory.
                // Individuals show as Name plus a space plus Name2, and other cards show
                // CompanyName. Rows of the cash receipt event type are incoming and all others are
                // outgoing.
                var results = query.Select(be => new
                {
                    Id = be.RecordID,
                    Amount = be.CachedAmount.GetValueOrDefault(0m) + be.CachedTaxAmount.GetValueOrDefault(0m),
                    Payor = (be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName),
                    Printed = be.ReceiptPrinted.GetValueOrDefault(false),
                    be.DeliveryIntention,
                    be.DeliveryAction,
                    ReceiptDate = be.DateOccurred,
                    ReceiptNumber = be.Description,
                    IsBusinessEventAllowChange = be.IsEditable,
                    ReceiptType = be.Type == PCashReceiptEvent.PCashReceiptEvent_TypeId ? PrintingReceiptType.ReceiptType_Incoming : PrintingReceiptType.ReceiptType_Outgoing
                }).ToList()
                .Where(x => IsShowPrintedOrEmailedRecordViaFilter(DocumentAction.Printed, !filter.UnprintedOrUnsentOnly, x.DeliveryAction, x.DeliveryIntention, x.Printed))
                .Select(x => new PrintReceiptSummary(x.Amount)
                {
                    Id = x.Id,
                    Payor = x.Payor,
                    ReceiptDate = x.ReceiptDate,
                    ReceiptNumber = x.ReceiptNumber,
                    IsBusinessEventAllowChange = x.IsBusinessEventAllowChange,
                    ReceiptType = x.ReceiptType
                });

                // The range filter is skipped only when both bounds are empty. If either bound is
                // set, FilterByIDRange gets both values, one of which may be empty.
                return (string.IsNullOrEmpty(filter.ReceiptNumbersFrom) && string.IsNullOrEmpty(filter.ReceiptNumbersTo))
                        ? results.ToList() : PresentationRepository.FilterByIDRange(results, filter.ReceiptNumbersFrom, filter.ReceiptNumbersTo).ToList();
            }
        }
        #endregion
    }
}
