/*
 * Builds the lists of remittance advices, statements, sales and purchases that are offered for
 * printing or emailing. Each advice, sale and purchase list reads its documents into DeliveryRow
 * objects, passes them through SelectForDelivery for the printed or emailed filter and the number
 * range, then maps what remains onto that list's summary type. For email lists, SelectForDelivery
 * also loads five addresses per card, and the email mappers read them by index. Statement email
 * lists add the addresses afterwards in WithEmails. The list methods open a data context per call
 * and materialize their results before it is disposed; advice rows come from a separate flat data
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The remittance advices, statements, sales and purchases to print or to email. Each list
    /// reads its rows, keeps those that IsShowPrintedOrEmailedRecordViaFilter shows for the target
    /// action, then narrows them by the number range when one bound is given.
    /// </summary>
    public partial class PresentationPrintEmailRepository
    {
        /// <summary>
        /// A document as the lists read it, with its delivery flags and, for an email list, the
        /// five email addresses of its card.
        /// </summary>
        private sealed class DeliveryRow
        {
            public int Id { get; set; }
            /// <summary>
            /// Zero when the document has no card, as Row substitutes for a null card id; such a
            /// row finds no addresses and gets five empty strings.
            /// </summary>
            public int CardId { get; set; }
            /// <summary>
            /// Holds the document's Description column for every list here; the number range in
            /// SelectForDelivery compares against this text.
            /// </summary>
            public string Number { get; set; }
            public string Name { get; set; }
            public DateTime Date { get; set; }
            public decimal Amount { get; set; }
            public int? DeliveryAction { get; set; }
            public int? DeliveryIntention { get; set; }
            /// <summary>
            /// Guid.Empty when the source record has no UID, since Row substitutes it for null.
            /// </summary>
            public Guid Uid { get; set; }
            /// <summary>
            /// Stays null unless SelectForDelivery ran for DocumentAction.Emailed; then it always
            /// holds exactly five entries, which the email mappers index from 0 to 4.
            /// </summary>
            public string[] Emails { get; set; }
        }

        /// <summary>
        /// A row of a document; the name is first and last name for an individual card, the
        /// company name otherwise.
        /// </summary>
        private static DeliveryRow Row(int id, int? cardId, string number, bool isIndividual, string name, string name2, string companyName, DateTime date, decimal amount, int? deliveryAction, int? deliveryIntention, Guid? uid)
        {
            // For example, an individual card with Name "Ana" and Name2 "Berg" gives "Ana Berg",
            // while a company card gives its CompanyName whatever its Name fields hold.
            return new DeliveryRow
            {
                Id = id, CardId = cardId ?? 0, Number = number, Name = isIndividual ? name + " " + name2 : companyName, Date = date, Amount = amount,
                DeliveryAction = deliveryAction, DeliveryIntention = deliveryIntention, Uid = uid ?? Guid.Empty
            };
        }

        /// <summary>
        /// The cards that the identifiers, postcode range and custom list values select (see
        /// CardQueryExtensions.GetCardsWithContext).
        /// </summary>
        private IQueryable<PCard> GetCardsUsingFilters(IEFPresentationContext dataContext, string identifiers, string postcodeFrom, string postcodeTo, int? customListValue1, int? customListValue2, int? customListValue3)
        {
            // The identifiers, postcode bounds and custom list values pass straight through; the
            // two null arguments are the same for every caller in this class.
            return dataContext.GetCardsWithContext(postcodeFrom, postcodeTo, null, null, identifiers, customListValue1, customListValue2, customListValue3);
        }

        /// <summary>
        /// The rows that the list for targetAction shows: unprinted (or unsent) only unless
        /// showAll, a document counting as printed when its delivery action has the printed bit.
        /// A given number bound narrows them by FilterByIDRange; otherwise they keep their order.
        /// An email list's rows get the addresses of their cards.
        /// </summary>
        private List<DeliveryRow> SelectForDelivery(IEFPresentationContext dataContext, IEnumerable<DeliveryRow> rows, DocumentAction targetAction, bool showAll, string numberFrom, string numberTo)
        {
            // The printed flag is derived from the delivery action bits: with DeliveryAction 5 and
            // a Printed bit of 1, 5 & 1 is non-zero, so the row counts as printed; a null action
            // becomes 0 and counts as not printed. ToList fixes the result so the range step and
            // the email step work on one list.
            var shown = rows.Where(r => IsShowPrintedOrEmailedRecordViaFilter(targetAction, showAll, r.DeliveryAction, r.DeliveryIntention,
                (r.DeliveryAction.GetValueOrDefault() & (int)DocumentAction.Printed) != 0)).ToList();
            // An empty or null bound on both sides skips the range step, so the rows keep the
            // order their query returned them in.
            if (!string.IsNullOrEmpty(numberFrom) || !string.IsNullOrEmpty(numberTo))
            {
                // FilterByIDRange works on invoice summaries, so each row is reduced to its Id and
                // Number and then looked up again here; this dictionary needs the Ids in the list
                // to be distinct.
                var byId = shown.ToDictionary(r => r.Id);
                // The result follows the order FilterByIDRange returns, which may differ from the
                // query order, and rows outside the range are dropped.
                shown = PresentationRepository.FilterByIDRange(shown.Select(r => new PrintInvoicesSummary { Id = r.Id, InvoiceNumber = r.Number }), numberFrom, numberTo)
                    .Select(s => byId[s.Id]).ToList();
            }

            // Only email lists pay for the address query; a print list returns rows whose Emails
            // is null, so those rows must never reach an email mapper.
            if (targetAction == DocumentAction.Emailed)
            {
                // One query fetches the addresses for every shown card, rather than one query per
                // row.
                var emails = GetCardEmails(dataContext, shown.Select(r => r.CardId));
                shown.ForEach(r => r.Emails = EmailsOf(emails, r.CardId));
            }

            return shown;
        }

        /// <summary>
        /// The five email addresses of each of the cards, by card id; a missing address is empty.
        /// </summary>
        private static Dictionary<int, string[]> GetCardEmails(IEFPresentationContext dataContext, IEnumerable<int> cardIds)
        {
            // Distinct keeps the id list short when many documents share a card. The list becomes
            // the parameter of the Contains filter below.
            var ids = cardIds.Distinct().ToList();
            IQueryable<PCard> cards = dataContext.GetTable<PCard>();
            // Include loads the card addresses eagerly, so GetEmailFromCard can read them from the
            // loaded cards after ToList. Slots 1 to 5 are asked for in order, so index 0 of each
            // array holds address 1.
            return cards.Where(c => ids.Contains(c.RecordID))
                .Include(c => c.CardAddress).ThenInclude(a => a.Address)
                .ToList()
                .ToDictionary(c => c.RecordID, c => Enumerable.Range(1, 5).Select(i => RptCardHelper.GetEmailFromCard(c, (uint)i)).ToArray());
        }

        private static string[] EmailsOf(Dictionary<int, string[]> emails, int cardId)
        {
            // A card with no loaded record, including card id 0, gets five empty strings, so
            // indexing 0 to 4 still works.
            return emails.TryGetValue(cardId, out var found) ? found : new[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        }

        #region Remittance advices

        /// <summary>
        /// The payments of one event type (bill payment, refund or cash payment) above zero in the
        /// date range, not reversed, of the cards (of cardType, when given) that the filters
        /// select; when propertyName is given, only those with an event property of that name and
        /// value.
        /// </summary>
        private List<DeliveryRow> GetAdviceRows(IEFPresentationContext dataContext, int eventTypeId, CardType? cardType, int? cardId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, string propertyName, string propertyValue)
        {
            // The upper date test compares against this value derived from toDate, while the null
            // test below still checks toDate itself.
            DateTime? toDatePrecise = toDate.GetEndOfDay();
            // The nullable enum is turned into a nullable short so the query can compare it with
            // the card's CardType column; a null cardType keeps cards of every type.
            short? cardTypeValue = (short?)cardType;
            // The card ids are materialized here because the events are queried through a
            // different context below, and the two queries cannot be combined; only the id list
            // crosses over.
            var cardIds = GetCardsUsingFilters(dataContext, identifiers, null, null, customListValue1, customListValue2, customListValue3)
                .Where(c => (cardId == null || c.RecordID == cardId) && (cardTypeValue == null || c.CardType == cardTypeValue))
                .Select(c => c.RecordID).ToList();
            // A null or empty propertyName switches the event property test off, and propertyValue
            // is then ignored.
            bool anyProperty = string.IsNullOrEmpty(propertyName);
            // A property matches by text, and also by integer when the value parses: "42" matches
            // ValueString "42" or ValueInt 42, while "abc" matches by text only.
            bool isInt = int.TryParse(propertyValue, out int intValue);
            // The flat context is disposed when this block ends, so ToList must run inside it.
            using (var flatDataContext = CreateEFFlatDataContext())
            {
                // Only positive, unreversed events of the given type with a card are kept. The
                // amount shown adds tax, with each null part counted as zero; for example, 100
                // plus 10 tax gives 110.
                return flatDataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent>()
                    .Where(be => be.Type == eventTypeId && be.CardId != null && cardIds.Contains(be.CardId.Value)
                                 && (fromDate == null || be.DateOccurred >= fromDate) && (toDate == null || be.DateOccurred <= toDatePrecise)
                                 && be.CachedAmount > 0 && be.ReversalBusinessEventId == null
                                 && (anyProperty || be.EventProperty.Any(p => p.Name == propertyName && (p.ValueString == propertyValue || (isInt && p.ValueInt == intValue)))))
                    .Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName, be.DateOccurred,
                        be.CachedAmount.GetValueOrDefault() + be.CachedTaxAmount.GetValueOrDefault(), be.DeliveryAction, be.DeliveryIntention, be.UID))
                    .ToList();
            }
        }

        /// <summary>
        /// Reads the advice rows and filters them with one data context, turning
        /// selectUnprintedOnly into SelectForDelivery's showAll by negation; the cheque bounds act
        /// as the number range.
        /// </summary>
        private List<DeliveryRow> GetAdvices(DocumentAction targetAction, int eventTypeId, CardType? cardType, int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var rows = GetAdviceRows(dataContext, eventTypeId, cardType, cardId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, propertyName, propertyValue);
                return SelectForDelivery(dataContext, rows, targetAction, !selectUnprintedOnly, chequeFromId, chequeToId);
            }
        }

        /// <summary>
        /// The mappers run over rows already chosen by SelectForDelivery. ToList makes the returned
        /// sequence independent of the disposed contexts.
        /// </summary>
        private static IEnumerable<IPrintAdvicesSummary> ToPrintAdvices(IEnumerable<DeliveryRow> rows)
        {
            return rows.Select(r => new PrintAdvicesSummary { Id = r.Id, CardId = r.CardId, Payee = r.Name, ChequeNumber = r.Number, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid })
                .Cast<IPrintAdvicesSummary>().ToList();
        }

        /// <summary>
        /// Needs rows from an Emailed call to GetAdvices, because it reads five entries of Emails.
        /// </summary>
        private static IEnumerable<IPrintAdvicesEmailSummary> ToEmailAdvices(IEnumerable<DeliveryRow> rows)
        {
            return rows.Select(r => new PrintAdvicesEmailSummary
            {
                Id = r.Id, CardId = r.CardId, Payee = r.Name, ChequeNumber = r.Number, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                EmailAddress1 = r.Emails[0], EmailAddress2 = r.Emails[1], EmailAddress3 = r.Emails[2], EmailAddress4 = r.Emails[3], EmailAddress5 = r.Emails[4]
            }).Cast<IPrintAdvicesEmailSummary>().ToList();
        }

        /// <summary>
        /// The bill payment advices for supplier cards, with no event property filter.
        /// </summary>
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return ToPrintAdvices(GetAdvices(DocumentAction.Printed, PPayBillEvent.PPayBillEvent_TypeId, CardType.Supplier, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null));
        }

        /// <summary>
        /// The refund advices for customer cards, with no event property filter.
        /// </summary>
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return ToPrintAdvices(GetAdvices(DocumentAction.Printed, PPayRefundEvent.PPayRefundEvent_TypeId, CardType.Customer, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null));
        }

        /// <summary>
        /// The cash payment advices accept cards of any type and are the only advices that pass the
        /// event property filter on.
        /// </summary>
        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            return ToPrintAdvices(GetAdvices(DocumentAction.Printed, PCashPaymentEvent.PCashPaymentEvent_TypeId, null, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue));
        }

        /// <summary>
        /// Same selection as GetPrintAdviceSummaryForPayBills, but filtered on the emailed state
        /// and with the card addresses added.
        /// </summary>
        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return ToEmailAdvices(GetAdvices(DocumentAction.Emailed, PPayBillEvent.PPayBillEvent_TypeId, CardType.Supplier, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null));
        }

        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return ToEmailAdvices(GetAdvices(DocumentAction.Emailed, PPayRefundEvent.PPayRefundEvent_TypeId, CardType.Customer, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null));
        }

        /// <summary>
        /// Same selection as GetPrintAdviceSummaryForCashPayments, including the property filter,
        /// but for emailing.
        /// </summary>
        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            return ToEmailAdvices(GetAdvices(DocumentAction.Emailed, PCashPaymentEvent.PCashPaymentEvent_TypeId, null, cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue));
        }

        #endregion

        #region Statements

        /// <summary>
        /// The customers (with the balance row) that the filter selects, each with the transactions
        /// its invoice statement covers (see GetBusinessEventIdsGrouped); zero balances only when
        /// the filter includes them.
        /// </summary>
        public IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForInvoices(IStatementSummaryFilter filter)
        {
            // The card filter, the grouped event ids and the customer query all share this
            // context, and everything is materialized before it is disposed.
            using (var dataContext = this.CreateEFDataContext())
            {
                var cards = this.GetCardsUsingFilters(dataContext, filter.Identifiers, string.Empty, string.Empty,
                    filter.CustomListValue1, filter.CustomListValue2, filter.CustomListValue3);
                // This dictionary of event id lists is keyed by card id and is read for each
                // customer below.
                var businessEventIdsGrouped = GetBusinessEventIdsGrouped(filter, dataContext);
                // The inner join drops any card that has no balance row. The remaining cards must
                // be customers, and must match filter.CardId when it is set.
                var customers = cards.Join(dataContext.GetTable<PCardBalanceAndHistory>(), card => card.RecordID, balance => balance.CardId,
                        (card, balance) => new { card, balance })
                    .Where(h => h.card.CardType == (int)CardType.Customer && (filter.CardId == null || filter.CardId == h.card.RecordID)
                                && (filter.IncludeCustomersWith0Balances || h.balance.CurrentBalance != 0))
                    .Select(h => new
                    {
                        Id = h.card.RecordID,
                        Payee = h.card.IsIndividual ? h.card.Name + " " + h.card.Name2 : h.card.CompanyName,
                        Balance = h.balance.CurrentBalance
                    }).ToList();
                // A customer with no entry in the grouped ids gets an empty list rather than null.
                return customers.Select(c => new PrintStatementsSummary
                {
                    Id = c.Id,
                    Payee = c.Payee,
                    Balance = c.Balance,
                    BusinessEventIds = businessEventIdsGrouped.TryGetValue(c.Id, out var ids) ? ids : new List<int>()
                }).Cast<IPrintStatementsSummary>().ToList();
            }
        }

        /// <summary>
        /// Opens its own context because the statements passed in were built with a context that is
        /// already disposed. The address slots line up with those of the advice and sale email
        /// lists.
        /// </summary>
        private IEnumerable<IPrintStatementsEmailSummary> WithEmails(IEnumerable<IPrintStatementsSummary> statements)
        {
            using (var dataContext = this.CreateEFDataContext())
            {
                // The input is enumerated once here, so the address query and the mapping see the
                // same statements.
                var list = statements.ToList();
                var emails = GetCardEmails(dataContext, list.Select(s => s.Id));
                return list.Select(s =>
                {
                    var e = EmailsOf(emails, s.Id);
                    return new PrintStatementsEmailSummary
                    {
                        Id = s.Id, Payee = s.Payee, Balance = s.Balance, BusinessEventIds = s.BusinessEventIds,
                        EmailAddress1 = e[0], EmailAddress2 = e[1], EmailAddress3 = e[2], EmailAddress4 = e[3], EmailAddress5 = e[4]
                    };
                }).Cast<IPrintStatementsEmailSummary>().ToList();
            }
        }

        /// <summary>The activity statements to email: those to print, with the customers' addresses.</summary>
        public IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForActivities(IStatementSummaryFilter filter)
        {
            return WithEmails(GetPrintStatementSummaryForActivities(filter));
        }

        /// <summary>The invoice statements to email: those to print, with the customers' addresses.</summary>
        public IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForInvoices(IStatementSummaryFilter filter)
        {
            return WithEmails(GetPrintStatementSummaryForInvoices(filter));
        }

        #endregion

        #region Sales

        /// <summary>
        /// Open orders (status 0) of the date range and card, when the status filter is all or
        /// open, with at least one line of the chosen layout (as GetQuotes).
        /// </summary>
        private IQueryable<PSaleOrder> GetSaleOrders(IEFPresentationContext dataContext, IInvoiceSummaryFilter filter)
        {
            // An order must have Open status, so a Closed status filter makes this query return
            // nothing. The date bounds are compared as given, with no GetEndOfDay step as in
            // GetAdviceRows. A SaleType other than the four tested selects nothing, and
            // StandardCatalogItems excludes any order that has an item line.
            return dataContext.GetTable<PSaleOrder>().Where(be => be.Status == (int)SaleOrderStatus.Open &&
                (filter.SalesDatedFrom == null || be.DateOccurred >= filter.SalesDatedFrom) &&
                (filter.SalesDatedTo == null || be.DateOccurred <= filter.SalesDatedTo) &&
                (filter.CardId == null || be.CardId == filter.CardId) &&
                (filter.SaleStatus == SaleStatus.All || filter.SaleStatus == SaleStatus.Open) &&
                ((filter.SaleType == SaleType.TimeOnly && be.SaleOrderLine.OfType<PSaleOrderTimeBillingLine>().Any()) ||
                 (filter.SaleType == SaleType.StandardCatalogItems && be.SaleOrderLine.OfType<PSaleOrderLine>().Any() && !be.SaleOrderLine.OfType<PSaleOrderItemLine>().Any()) ||
                 (filter.SaleType == SaleType.ItemsOnly && be.SaleOrderLine.OfType<PSaleOrderItemLine>().Any()) ||
                 (filter.SaleType == SaleType.ProfessionalOnly && be.SaleOrderLine.OfType<PSaleOrderProfessionalLine>().Any())));
        }

        /// <summary>
        /// Invoices of the date range and card, not reversed: open ones (not closed), closed ones
        /// or all as the status filter says, with at least one line of the chosen layout.
        /// </summary>
        private IQueryable<PSaleEvent> GetInvoices(IEFPresentationContext dataContext, IInvoiceSummaryFilter filter)
        {
            // The open and closed filters are decided by CachedDateClosed: null counts as open,
            // and any date counts as closed. The line layout test works as in GetSaleOrders, so an
            // unlisted SaleType also returns no invoices.
            return dataContext.GetTable<PSaleEvent>().Where(be => be.ReversalBusinessEventId == null &&
                (filter.SalesDatedFrom == null || be.DateOccurred >= filter.SalesDatedFrom) &&
                (filter.SalesDatedTo == null || be.DateOccurred <= filter.SalesDatedTo) &&
                (filter.CardId == null || be.CardId == filter.CardId) &&
                (filter.SaleStatus == SaleStatus.All || (filter.SaleStatus == SaleStatus.Open && be.CachedDateClosed == null) || (filter.SaleStatus == SaleStatus.Closed && be.CachedDateClosed != null)) &&
                ((filter.SaleType == SaleType.TimeOnly && be.BusinessEventLine.OfType<PSaleEventTimeBillingLine>().Any()) ||
                 (filter.SaleType == SaleType.StandardCatalogItems && be.BusinessEventLine.OfType<PSaleEventLine>().Any() && !be.BusinessEventLine.OfType<PSaleEventItemLine>().Any()) ||
                 (filter.SaleType == SaleType.ItemsOnly && be.BusinessEventLine.OfType<PSaleEventItemLine>().Any()) ||
                 (filter.SaleType == SaleType.ProfessionalOnly && be.BusinessEventLine.OfType<PSaleEventProfessionalLine>().Any())));
        }

        /// <summary>The quotes, orders or invoices that the filter's form type and criteria select.</summary>
        private List<DeliveryRow> GetSaleRows(IEFPresentationContext dataContext, IInvoiceSummaryFilter filter)
        {
            // Any FormType other than quote or order falls through to invoices. All three branches
            // build rows the same way, with the amount including tax.
            if (filter.FormType == InvoiceFormType.SaleQuote)
            {
                return GetQuotes(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                    be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
            }

            if (filter.FormType == InvoiceFormType.SaleOrder)
            {
                return GetSaleOrders(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                    be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
            }

            return GetInvoices(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
        }

        /// <summary>
        /// UnprintedOrUnsentOnly is negated into showAll, and the invoice number bounds become the
        /// range. This summary carries no Uid, unlike the email summary.
        /// </summary>
        public IEnumerable<IPrintInvoicesSummary> GetPrintSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return SelectForDelivery(dataContext, GetSaleRows(dataContext, filter), DocumentAction.Printed, !filter.UnprintedOrUnsentOnly, filter.InvoiceNumbersFrom, filter.InvoiceNumbersTo)
                    .Select(r => new PrintInvoicesSummary { Id = r.Id, CardId = r.CardId, InvoiceNumber = r.Number, CustomerName = r.Name, DateOccurred = r.Date, Amount = r.Amount })
                    .Cast<IPrintInvoicesSummary>().ToList();
            }
        }

        /// <summary>
        /// Uses the same rows as GetPrintSummaryForInvoices, filtered on the emailed state instead
        /// of the printed bit, and adds Uid and the five card addresses.
        /// </summary>
        public IEnumerable<IPrintInvoicesEmailSummary> GetEmailSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return SelectForDelivery(dataContext, GetSaleRows(dataContext, filter), DocumentAction.Emailed, !filter.UnprintedOrUnsentOnly, filter.InvoiceNumbersFrom, filter.InvoiceNumbersTo)
                    .Select(r => new PrintInvoicesEmailSummary
                    {
                        Id = r.Id, CardId = r.CardId, InvoiceNumber = r.Number, CustomerName = r.Name, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                        EmailAddress1 = r.Emails[0], EmailAddress2 = r.Emails[1], EmailAddress3 = r.Emails[2], EmailAddress4 = r.Emails[3], EmailAddress5 = r.Emails[4]
                    }).Cast<IPrintInvoicesEmailSummary>().ToList();
            }
        }

        #endregion

        #region Purchases

        /// <summary>
        /// Bills of the date range and card, not reversed: open ones (not closed), closed ones or
        /// all as the status filter says, with at least one line of the chosen layout (as
        /// GetPurchaseQuotes).
        /// </summary>
        private IQueryable<PPurchaseEvent> GetPurchases(IEFPresentationContext dataContext, IPurchaseSummaryFilter filter)
        {
            // Open and closed are again decided by CachedDateClosed. Unlike StandardCatalogItems
            // for sales, the Service type only needs a purchase line and does not exclude bills
            // that also have item lines. A PurchaseType other than the three tested selects
            // nothing.
            return dataContext.GetTable<PPurchaseEvent>().Where(be => be.ReversalBusinessEventId == null &&
                (!filter.PurchasesDatedFrom.HasValue || be.DateOccurred >= filter.PurchasesDatedFrom) &&
                (!filter.PurchasesDatedTo.HasValue || be.DateOccurred <= filter.PurchasesDatedTo) &&
                (!filter.CardId.HasValue || be.CardId == filter.CardId) &&
                (filter.PurchaseStatus == PurchaseStatusTypes.IETypeAll || (filter.PurchaseStatus == PurchaseStatusTypes.Open && be.CachedDateClosed == null) || (filter.PurchaseStatus == PurchaseStatusTypes.Closed && be.CachedDateClosed != null)) &&
                ((filter.PurchaseType == PurchaseTypes.Service && be.BusinessEventLine.OfType<PPurchaseEventLine>().Any()) ||
                 (filter.PurchaseType == PurchaseTypes.Other && be.BusinessEventLine.OfType<PPurchaseEventItemLine>().Any()) ||
                 (filter.PurchaseType == PurchaseTypes.Professional && be.BusinessEventLine.OfType<PPurchaseEventProfessionalLine>().Any())));
        }

        /// <summary>The quotes, orders or bills that the filter's form type and criteria select.</summary>
        private List<DeliveryRow> GetPurchaseRows(IEFPresentationContext dataContext, IPurchaseSummaryFilter filter)
        {
            // Any FormType other than item quote or item order falls through to bills, with the
            // amount including tax in every branch.
            if (filter.FormType == PurchaseOrderFormType.PurchaseItemQuote)
            {
                return GetPurchaseQuotes(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                    be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
            }

            if (filter.FormType == PurchaseOrderFormType.PurchaseItemOrder)
            {
                return GetPurchaseOrders(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                    be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
            }

            return GetPurchases(dataContext, filter).Select(be => Row(be.RecordID, be.CardId, be.Description, be.Card.IsIndividual, be.Card.Name, be.Card.Name2, be.Card.CompanyName,
                be.DateOccurred, be.CachedAmount + be.CachedTaxAmount, be.DeliveryAction, be.DeliveryIntention, be.UID)).ToList();
        }

        public IEnumerable<IPrintPurchasesSummary> GetPrintSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The purchase number bounds act as the range, and UnprintedOrUnsentOnly is
                // negated into showAll as for sales.
                return SelectForDelivery(dataContext, GetPurchaseRows(dataContext, filter), DocumentAction.Printed, !filter.UnprintedOrUnsentOnly, filter.PurchaseNumbersFrom, filter.PurchaseNumbersTo)
                    .Select(r => new PrintPurchasesSummary { Id = r.Id, CardId = r.CardId, PurchaseNumber = r.Number, SupplierName = r.Name, DateOccurred = r.Date, Amount = r.Amount })
                    .Cast<IPrintPurchasesSummary>().ToList();
            }
        }

        public IEnumerable<IPrintPurchasesEmailSummary> GetEmailSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Rows come from an Emailed call, so Emails is filled and the five slots can be
                // read by index.
                return SelectForDelivery(dataContext, GetPurchaseRows(dataContext, filter), DocumentAction.Emailed, !filter.UnprintedOrUnsentOnly, filter.PurchaseNumbersFrom, filter.PurchaseNumbersTo)
                    .Select(r => new PrintPurchasesEmailSummary
                    {
                        Id = r.Id, CardId = r.CardId, PurchaseNumber = r.Number, SupplierName = r.Name, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                        EmailAddress1 = r.Emails[0], EmailAddress2 = r.Emails[1], EmailAddress3 = r.Emails[2], EmailAddress4 = r.Emails[3], EmailAddress5 = r.Emails[4]
                    }).Cast<IPrintPurchasesEmailSummary>().ToList();
            }
        }

        /// <summary>An empty purchase filter for the caller to fill in.</summary>
        public IPurchaseSummaryFilter GetNewPurchaseSummaryFilterDTO()
        {
            return new PurchaseSummaryFilter();
        }

        #endregion
    }
}
