/*
 * Returns the receipts that are candidates for emailing, each with up to five card email
 * addresses. GetReceiptsQuery supplies the receipt events from the filter, and each is left-joined
 * to its card with the card's addresses loaded. Rows are projected, fetched into memory, kept or
 * dropped by IsShowPrintedOrEmailedRecordViaFilter for the Emailed action, then mapped to
 * PrintReceiptsEmailSummary. When either receipt number bound is set, the list is also narrowed by
 * PresentationRepository.FilterByIDRange. All work runs inside one context scope, so the results
 * are materialised before it is disposed.
 */
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Domain;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPrintEmailRepository
    {
        /// <summary>
        /// Get list of receipts to be printed or to be emailed
        /// </summary>
        public IEnumerable<IPrintReceiptsEmailSummary> GetEmailReceipts(
            IReceiptSummaryFilter filter)
        {
            // The context is disposed when this block ends, so both return paths call ToList
            // inside it rather than handing back a deferred query.
            using (IEFFlatPresentationContext context = CreateEFFlatDataContext())
            {
                // These receipt events form the left side of the join below; the filter's other
                // criteria are applied later, in memory.
                var query = GetReceiptsQuery(filter, context);

                // GroupJoin followed by SelectMany over DefaultIfEmpty is a left outer join: a
                // receipt with no card whose RecordID equals its CardId still yields one row, with
                // subcard null. Payor and CardId come from the receipt's own Card navigation, and
                // CardId becomes 0 when that is null. The middle ToList runs the query, so the
                // Where predicate is evaluated on rows already fetched. It passes
                // !UnprintedOrUnsentOnly as its flag. Cash receipt events are typed Incoming and
                // every other type Outgoing.
                var queryResult = query.GroupJoin(
                    context.GetTable<PFCard>()
                        .Include(x => x.CardAddress)
                        .ThenInclude(x => x.Address),
                    be => be.CardId.Value,
                    card => card.RecordID,
                    (be, cards) => new { be, cards })
                    .SelectMany(h => h.cards.DefaultIfEmpty(),
                    (h, subcard) =>
                    new
                    {
                        Id = h.be.RecordID,
                        Payor = h.be.Card.IsIndividual
                        ? (h.be.Card.Name + " " + h.be.Card.Name2)
                        : h.be.Card.CompanyName,
                        CardId = h.be.Card == null ? 0 : h.be.CardId.Value,
                        Printed = h.be.ReceiptPrinted.GetValueOrDefault(false),
                        h.be.DeliveryIntention,
                        h.be.DeliveryAction,
                        Amount = h.be.CachedAmount.GetValueOrDefault(0) +  h.be.CachedTaxAmount.GetValueOrDefault(0),
                        ReceiptDate = h.be.DateOccurred,
                        ReceiptNumber = h.be.Description,
                        IsBusinessEventAllowChange = h.be.IsEditable,
                        Uid = h.be.UID.GetValueOrDefault(),
                        EmailAddress1 = RptCardHelper.GetEmailFromCard(subcard, 1),
                        EmailAddress2 = RptCardHelper.GetEmailFromCard(subcard, 2),
                        EmailAddress3 = RptCardHelper.GetEmailFromCard(subcard, 3),
                        EmailAddress4 = RptCardHelper.GetEmailFromCard(subcard, 4),
                        EmailAddress5 = RptCardHelper.GetEmailFromCard(subcard, 5),
                        ReceiptType = h.be.Type == PCashReceiptEvent.PCashReceiptEvent_TypeId ?
                        PrintingReceiptType.ReceiptType_Incoming :
                        PrintingReceiptType.ReceiptType_Outgoing,
                    })
                    .ToList()
                    // Filter Select By Default
                    .Where(x => IsShowPrintedOrEmailedRecordViaFilter
                    (
                        DocumentAction.Emailed,
                        !filter.UnprintedOrUnsentOnly,
                        x.DeliveryAction,
                        x.DeliveryIntention,
                        x.Printed
                    ))
                    .Select(
                    x => new PrintReceiptsEmailSummary
                    {
                        Id = x.Id,
                        Payor = x.Payor,
                        Amount = x.Amount,
                        ReceiptDate = x.ReceiptDate,
                        ReceiptNumber = x.ReceiptNumber,
                        CardId = x.CardId,
                        IsBusinessEventAllowChange = x.IsBusinessEventAllowChange,
                        Uid = x.Uid,
                        EmailAddress1 = x.EmailAddress1,
                        EmailAddress2 = x.EmailAddress2,
                        EmailAddress3 = x.EmailAddress3,
                        EmailAddress4 = x.EmailAddress4,
                        EmailAddress5 = x.EmailAddress5,
                        ReceiptType = x.ReceiptType
                    });

                // Check filter on ReceiptNumbersFrom and ReceiptNumberTo
                if (!string.IsNullOrEmpty(filter.ReceiptNumbersFrom)
                    || !string.IsNullOrEmpty(filter.ReceiptNumbersTo))
                {
                    // Taken when at least one bound is non-empty, for example From "100" with To
                    // empty. The range check runs on the summaries left after the delivery-status
                    // filter.
                    return PresentationRepository.FilterByIDRange(queryResult,
                        filter.ReceiptNumbersFrom, filter.ReceiptNumbersTo).ToList<IPrintReceiptsEmailSummary>();
                }

                // Without range bounds, every summary that passed the delivery-status filter is
                // returned.
                return queryResult.ToList<IPrintReceiptsEmailSummary>();
            }
        }
    }
}
