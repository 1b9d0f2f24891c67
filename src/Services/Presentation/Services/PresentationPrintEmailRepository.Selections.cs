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
        /// A document as the lists read it, with its delivery flags.
        /// </summary>
        private sealed class DeliveryRow
        {
            public int Id { get; set; }
            public int CardId { get; set; }
            public string Number { get; set; }
            public string Name { get; set; }
            public DateTime Date { get; set; }
            public decimal Amount { get; set; }
            public int? DeliveryAction { get; set; }
            public int? DeliveryIntention { get; set; }
            public Guid Uid { get; set; }
        }

        /// <summary>
        /// The cards that the identifiers, postcode range and custom list values select (see
        /// CardQueryExtensions.GetCardsWithContext).
        /// </summary>
        private IQueryable<PCard> GetCardsUsingFilters(IEFPresentationContext dataContext, string identifiers, string postcodeFrom, string postcodeTo, int? customListValue1, int? customListValue2, int? customListValue3)
        {
            return dataContext.GetCardsWithContext(postcodeFrom, postcodeTo, null, null, identifiers, customListValue1, customListValue2, customListValue3);
        }

        /// <summary>
        /// The rows that the list for targetAction shows: unprinted (or unsent) only unless
        /// showAll, a document counting as printed when its delivery action has the printed bit.
        /// A given number bound narrows them by FilterByIDRange; otherwise they keep their order.
        /// </summary>
        private List<DeliveryRow> SelectForDelivery(IEnumerable<DeliveryRow> rows, DocumentAction targetAction, bool showAll, string numberFrom, string numberTo)
        {
            var shown = rows.Where(r => IsShowPrintedOrEmailedRecordViaFilter(targetAction, showAll, r.DeliveryAction, r.DeliveryIntention,
                (r.DeliveryAction.GetValueOrDefault() & (int)DocumentAction.Printed) != 0)).ToList();
            if (string.IsNullOrEmpty(numberFrom) && string.IsNullOrEmpty(numberTo))
            {
                return shown;
            }

            var byNumber = shown.ToDictionary(r => r.Id);
            return PresentationRepository.FilterByIDRange(shown.Select(r => new PrintInvoicesSummary { Id = r.Id, InvoiceNumber = r.Number }), numberFrom, numberTo)
                .Select(s => byNumber[s.Id]).ToList();
        }

        /// <summary>
        /// The five email addresses of each of the cards, by card id; a missing address is empty.
        /// </summary>
        private static Dictionary<int, string[]> GetCardEmails(IEFPresentationContext dataContext, IEnumerable<int> cardIds)
        {
            var ids = cardIds.Distinct().ToList();
            IQueryable<PCard> cards = dataContext.GetTable<PCard>();
            return cards.Where(c => ids.Contains(c.RecordID))
                .Include(c => c.CardAddress).ThenInclude(a => a.Address)
                .ToList()
                .ToDictionary(c => c.RecordID, c => Enumerable.Range(1, 5).Select(i => RptCardHelper.GetEmailFromCard(c, (uint)i)).ToArray());
        }

        private static string[] EmailsOf(Dictionary<int, string[]> emails, int cardId)
        {
            return emails.TryGetValue(cardId, out var found) ? found : new[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        }

        #region Remittance advices

        /// <summary>
        /// Supplier bill payments, customer refunds or cash payments above zero in the date range,
        /// not reversed, of the cards that the filters select; a cash payment, when propertyName
        /// is given, only with an event property of that name and value.
        /// </summary>
        private List<DeliveryRow> GetAdviceRows(IEFPresentationContext dataContext, Type eventType, int? cardId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, string propertyName, string propertyValue)
        {
            DateTime? toDatePrecise = toDate.GetEndOfDay();
            var cards = GetCardsUsingFilters(dataContext, identifiers, null, null, customListValue1, customListValue2, customListValue3)
                .Where(c => cardId == null || c.RecordID == cardId);
            IQueryable<DeliveryRow> rows;
            if (eventType == typeof(PPayBillEvent))
            {
                rows = from c in cards.Where(c => c.CardType == (short)CardType.Supplier)
                       join be in dataContext.GetTable<PPayBillEvent>() on (int?)c.RecordID equals be.CardId
                       where (fromDate == null || be.DateOccurred >= fromDate) && (toDate == null || be.DateOccurred <= toDatePrecise)
                             && be.CachedAmount > 0 && be.ReversalBusinessEventId == null
                       select new DeliveryRow
                       {
                           Id = be.RecordID, CardId = c.RecordID, Number = be.Description,
                           Name = c.IsIndividual ? c.Name + " " + c.Name2 : c.CompanyName,
                           Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                           DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                       };
            }
            else if (eventType == typeof(PPayRefundEvent))
            {
                rows = from c in cards.Where(c => c.CardType == (short)CardType.Customer)
                       join be in dataContext.GetTable<PPayRefundEvent>() on (int?)c.RecordID equals be.CardId
                       where (fromDate == null || be.DateOccurred >= fromDate) && (toDate == null || be.DateOccurred <= toDatePrecise)
                             && be.CachedAmount > 0 && be.ReversalBusinessEventId == null
                       select new DeliveryRow
                       {
                           Id = be.RecordID, CardId = c.RecordID, Number = be.Description,
                           Name = c.IsIndividual ? c.Name + " " + c.Name2 : c.CompanyName,
                           Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                           DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                       };
            }
            else
            {
                bool anyProperty = string.IsNullOrEmpty(propertyName);
                bool isInt = int.TryParse(propertyValue, out int intValue);
                rows = from c in cards
                       join be in dataContext.GetTable<PCashPaymentEvent>() on (int?)c.RecordID equals be.CardId
                       where (fromDate == null || be.DateOccurred >= fromDate) && (toDate == null || be.DateOccurred <= toDatePrecise)
                             && be.CachedAmount > 0 && be.ReversalBusinessEventId == null
                             && (anyProperty
                                 || be.EventProperty.OfType<PEventPropertyString>().Any(p => p.Name == propertyName && p.ValueString == propertyValue)
                                 || (isInt && be.EventProperty.OfType<PEventPropertyInt>().Any(p => p.Name == propertyName && p.ValueInt == intValue)))
                       select new DeliveryRow
                       {
                           Id = be.RecordID, CardId = c.RecordID, Number = be.Description,
                           Name = c.IsIndividual ? c.Name + " " + c.Name2 : c.CompanyName,
                           Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                           DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                       };
            }

            return rows.ToList();
        }

        private IEnumerable<IPrintAdvicesSummary> GetPrintAdvices(Type eventType, int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var rows = GetAdviceRows(dataContext, eventType, cardId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, propertyName, propertyValue);
                return SelectForDelivery(rows, DocumentAction.Printed, !selectUnprintedOnly, chequeFromId, chequeToId)
                    .Select(r => new PrintAdvicesSummary { Id = r.Id, CardId = r.CardId, Payee = r.Name, ChequeNumber = r.Number, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid })
                    .Cast<IPrintAdvicesSummary>().ToList();
            }
        }

        private IEnumerable<IPrintAdvicesEmailSummary> GetEmailAdvices(Type eventType, int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var rows = SelectForDelivery(GetAdviceRows(dataContext, eventType, cardId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, propertyName, propertyValue),
                    DocumentAction.Emailed, !selectUnprintedOnly, chequeFromId, chequeToId);
                var emails = GetCardEmails(dataContext, rows.Select(r => r.CardId));
                return rows.Select(r =>
                {
                    var e = EmailsOf(emails, r.CardId);
                    return new PrintAdvicesEmailSummary
                    {
                        Id = r.Id, CardId = r.CardId, Payee = r.Name, ChequeNumber = r.Number, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                        EmailAddress1 = e[0], EmailAddress2 = e[1], EmailAddress3 = e[2], EmailAddress4 = e[3], EmailAddress5 = e[4]
                    };
                }).Cast<IPrintAdvicesEmailSummary>().ToList();
            }
        }

        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return GetPrintAdvices(typeof(PPayBillEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null);
        }

        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return GetPrintAdvices(typeof(PPayRefundEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null);
        }

        public IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            return GetPrintAdvices(typeof(PCashPaymentEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue);
        }

        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return GetEmailAdvices(typeof(PPayBillEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null);
        }

        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return GetEmailAdvices(typeof(PPayRefundEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, null, null);
        }

        public IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue)
        {
            return GetEmailAdvices(typeof(PCashPaymentEvent), cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly, propertyName, propertyValue);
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
            using (var dataContext = this.CreateEFDataContext())
            {
                var cards = this.GetCardsUsingFilters(dataContext, filter.Identifiers, string.Empty, string.Empty,
                    filter.CustomListValue1, filter.CustomListValue2, filter.CustomListValue3);
                var businessEventIdsGrouped = GetBusinessEventIdsGrouped(filter, dataContext);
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
                return customers.Select(c => new PrintStatementsSummary
                {
                    Id = c.Id,
                    Payee = c.Payee,
                    Balance = c.Balance,
                    BusinessEventIds = businessEventIdsGrouped.TryGetValue(c.Id, out var ids) ? ids : new List<int>()
                }).Cast<IPrintStatementsSummary>().ToList();
            }
        }

        private IEnumerable<IPrintStatementsEmailSummary> WithEmails(IEnumerable<IPrintStatementsSummary> statements)
        {
            using (var dataContext = this.CreateEFDataContext())
            {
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
            if (filter.FormType == InvoiceFormType.SaleQuote)
            {
                return GetQuotes(dataContext, filter).Select(be => new DeliveryRow
                {
                    Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                    Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                    Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                    DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                }).ToList();
            }

            if (filter.FormType == InvoiceFormType.SaleOrder)
            {
                return GetSaleOrders(dataContext, filter).Select(be => new DeliveryRow
                {
                    Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                    Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                    Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                    DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                }).ToList();
            }

            return GetInvoices(dataContext, filter).Select(be => new DeliveryRow
            {
                Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
            }).ToList();
        }

        public IEnumerable<IPrintInvoicesSummary> GetPrintSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return SelectForDelivery(GetSaleRows(dataContext, filter), DocumentAction.Printed, !filter.UnprintedOrUnsentOnly, filter.InvoiceNumbersFrom, filter.InvoiceNumbersTo)
                    .Select(r => new PrintInvoicesSummary { Id = r.Id, CardId = r.CardId, InvoiceNumber = r.Number, CustomerName = r.Name, DateOccurred = r.Date, Amount = r.Amount })
                    .Cast<IPrintInvoicesSummary>().ToList();
            }
        }

        public IEnumerable<IPrintInvoicesEmailSummary> GetEmailSummaryForInvoices(IInvoiceSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var rows = SelectForDelivery(GetSaleRows(dataContext, filter), DocumentAction.Emailed, !filter.UnprintedOrUnsentOnly, filter.InvoiceNumbersFrom, filter.InvoiceNumbersTo);
                var emails = GetCardEmails(dataContext, rows.Select(r => r.CardId));
                return rows.Select(r =>
                {
                    var e = EmailsOf(emails, r.CardId);
                    return new PrintInvoicesEmailSummary
                    {
                        Id = r.Id, CardId = r.CardId, InvoiceNumber = r.Number, CustomerName = r.Name, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                        EmailAddress1 = e[0], EmailAddress2 = e[1], EmailAddress3 = e[2], EmailAddress4 = e[3], EmailAddress5 = e[4]
                    };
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
            if (filter.FormType == PurchaseOrderFormType.PurchaseItemQuote)
            {
                return GetPurchaseQuotes(dataContext, filter).Select(be => new DeliveryRow
                {
                    Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                    Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                    Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                    DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                }).ToList();
            }

            if (filter.FormType == PurchaseOrderFormType.PurchaseItemOrder)
            {
                return GetPurchaseOrders(dataContext, filter).Select(be => new DeliveryRow
                {
                    Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                    Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                    Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                    DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
                }).ToList();
            }

            return GetPurchases(dataContext, filter).Select(be => new DeliveryRow
            {
                Id = be.RecordID, CardId = be.CardId ?? 0, Number = be.Description,
                Name = be.Card.IsIndividual ? be.Card.Name + " " + be.Card.Name2 : be.Card.CompanyName,
                Date = be.DateOccurred, Amount = be.CachedAmount + be.CachedTaxAmount,
                DeliveryAction = be.DeliveryAction, DeliveryIntention = be.DeliveryIntention, Uid = be.UID ?? Guid.Empty
            }).ToList();
        }

        public IEnumerable<IPrintPurchasesSummary> GetPrintSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return SelectForDelivery(GetPurchaseRows(dataContext, filter), DocumentAction.Printed, !filter.UnprintedOrUnsentOnly, filter.PurchaseNumbersFrom, filter.PurchaseNumbersTo)
                    .Select(r => new PrintPurchasesSummary { Id = r.Id, CardId = r.CardId, PurchaseNumber = r.Number, SupplierName = r.Name, DateOccurred = r.Date, Amount = r.Amount })
                    .Cast<IPrintPurchasesSummary>().ToList();
            }
        }

        public IEnumerable<IPrintPurchasesEmailSummary> GetEmailSummaryForPurchaseOrders(IPurchaseSummaryFilter filter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var rows = SelectForDelivery(GetPurchaseRows(dataContext, filter), DocumentAction.Emailed, !filter.UnprintedOrUnsentOnly, filter.PurchaseNumbersFrom, filter.PurchaseNumbersTo);
                var emails = GetCardEmails(dataContext, rows.Select(r => r.CardId));
                return rows.Select(r =>
                {
                    var e = EmailsOf(emails, r.CardId);
                    return new PrintPurchasesEmailSummary
                    {
                        Id = r.Id, CardId = r.CardId, PurchaseNumber = r.Number, SupplierName = r.Name, DateOccurred = r.Date, Amount = r.Amount, Uid = r.Uid,
                        EmailAddress1 = e[0], EmailAddress2 = e[1], EmailAddress3 = e[2], EmailAddress4 = e[3], EmailAddress5 = e[4]
                    };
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
