namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using SD.LLBLGen.Pro.QuerySpec;
    using SD.LLBLGen.Pro.QuerySpec.Adapter;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.BusinessLayer.ValueObjects;
    using VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories;
    using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
    using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
    using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
    using VALNEVIK.Huxley.Services.Presentation.Helper;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Utilities;

    /// <summary>
    /// The card list summaries, the personalised letter lists, and the open transactions of cards
    /// (balance due and ageing), read with the query stand-in.
    /// </summary>
    public partial class PresentationCardFileRepository
    {
        /// <summary>
        /// Every card with its balance; PastDue is the part of the balance whose due date is before
        /// overdueAsOfDate, in the local currency (zero for a card with nothing open).
        /// </summary>
        internal IEnumerable<ICardSummary> GetCardSummary(DateTime overdueAsOfDate)
        {
            List<CardSummary> cards;
            using (var dataContext = CreateEFDataContext())
            {
                cards = ToCardSummaries(dataContext, dataContext.GetTable<PCard>());
            }

            IDictionary<int, List<CardTransaction>> openTransactions = GetCardsBalanceDue(null);
            foreach (var card in cards)
            {
                card.PastDue = openTransactions.TryGetValue(card.Id, out List<CardTransaction> transactions)
                    ? SumOverdue(transactions, overdueAsOfDate).Item1
                    : decimal.Zero;
            }

            return cards.OrderBy(x => x.CardName).ToList().AsReadOnly();
        }

        /// <summary>
        /// Every card with its balance; PastDue is what a customer or supplier owes or is owed past
        /// its due date as of today, null for the other card types.
        /// </summary>
        internal IEnumerable<ICardSummary> GetCardSummary()
        {
            using (var dataContext = CreateEFDataContext())
            {
                var cards = ToCardSummaries(dataContext, dataContext.GetTable<PCard>());

                var customerPastDue = GetCustomerCurrentlyPastDue(dataContext, cards.Where(c => c.Type == CardType.Customer).Select(c => c.Id).ToArray());
                var supplierPastDue = GetSupplierCurrentlyPastDue(dataContext, cards.Where(c => c.Type == CardType.Supplier).Select(c => c.Id).ToArray());
                foreach (var card in cards)
                {
                    if (card.Type == CardType.Customer)
                    {
                        card.PastDue = customerPastDue.TryGetValue(card.Id, out decimal pastDue) ? pastDue : decimal.Zero;
                    }
                    else if (card.Type == CardType.Supplier)
                    {
                        card.PastDue = supplierPastDue.TryGetValue(card.Id, out decimal pastDue) ? pastDue : decimal.Zero;
                    }
                }

                return cards.OrderBy(x => x.CardName).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// The cards that the report filters select (see CardQueryExtensions.GetCardsWithContext).
        /// As in the overload by name, a non-zero card type is shifted by 14 before it is compared
        /// with the stored CardType, and zero means no type filter.
        /// </summary>
        internal IEnumerable<ICardSummary> GetCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var cards = FilterCards(dataContext, cardType, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifiers, customList1, customList2, customList3);
                return ToCardSummaries(dataContext, cards).OrderBy(x => x.CardName).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// The cards that the report filters select, each with the salutation, contact and e-mail
        /// of its first address (empty when it has none), ordered by the name shown.
        /// </summary>
        internal IEnumerable<IPersonalisedLettersCardSummary> GetPersonalisedLettersCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var cards = FilterCards(dataContext, cardType, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifiers, customList1, customList2, customList3);

                var rows = (from card in cards
                            join cardAddress in dataContext.GetTable<PCardAddress>().Where(x => x.AddressIndex == 1)
                                on card.RecordID equals cardAddress.CardRecordId into cardAddressTemp
                            from cardAddress in cardAddressTemp.DefaultIfEmpty()
                            select new
                            {
                                card.RecordID,
                                card.CardIdentifier,
                                card.IsIndividual,
                                card.Name,
                                card.Name2,
                                card.CompanyName,
                                card.CardType,
                                card.IsVisible,
                                cardAddress.Address.Salutation,
                                cardAddress.Address.ContactName,
                                cardAddress.Address.Email
                            }).ToList();

                return rows.Select(r => new PersonalisedLettersCardSummary
                {
                    Id = r.RecordID,
                    CardID = r.CardIdentifier,
                    CardName = RptCardHelper.FormatCardName(r.IsIndividual, r.Name, r.Name2, r.CompanyName, true),
                    Type = (CardType)r.CardType,
                    IsInactive = !r.IsVisible,
                    Salutation = r.Salutation ?? string.Empty,
                    ContactName = r.ContactName ?? string.Empty,
                    Email = r.Email ?? string.Empty
                }).OrderBy(x => x.CardName).ToList();
            }
        }

        /// <summary>
        /// The merge fields of a letter to each of the given cards, in the order of the ids; an id
        /// without a card is left out. Missing addresses and custom values give empty strings.
        /// </summary>
        internal IEnumerable<IPersonalisedLettersCardMergeSummary> GetPersonalisedLettersCardMergeSummary(int[] recordIds)
        {
            var result = new List<IPersonalisedLettersCardMergeSummary>();
            if (recordIds == null || recordIds.Length == 0)
            {
                return result;
            }

            using (var dataContext = CreateEFDataContext())
            {
                var cards = new Dictionary<int, PCard>();
                for (int i = 0; i < recordIds.Length; i += DefaultBatchNumber)
                {
                    var batchIds = recordIds.Skip(i).Take(DefaultBatchNumber).ToList();
                    dataContext.GetCardWithAddressesQuery()
                        .Where(c => batchIds.Contains(c.RecordID))
                        .ToList()
                        .AddToDictionary(cards, c => c.RecordID, c => c);
                }

                foreach (int recordId in recordIds)
                {
                    if (!cards.TryGetValue(recordId, out PCard card))
                    {
                        continue;
                    }

                    var address = card.GetCardAddress(1);
                    result.Add(new PersonalisedLettersCardMergeSummary
                    {
                        Id = card.RecordID,
                        CardID = card.CardIdentifier,
                        CardName = RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, true),
                        Name = card.Name,
                        Name2 = card.Name2,
                        CompanyName = card.CompanyName,
                        Salutation = address.Salutation ?? string.Empty,
                        ContactName = address.ContactName ?? string.Empty,
                        Street = address.Street ?? string.Empty,
                        City = address.City ?? string.Empty,
                        State = address.State ?? string.Empty,
                        PostalCode = address.PostalCode ?? string.Empty,
                        Country = address.Country ?? string.Empty,
                        Phone01 = address.Phone1 ?? string.Empty,
                        Fax = address.Fax ?? string.Empty,
                        Email = address.Email ?? string.Empty,
                        CustomList1 = card.GetCardCustomListValue(0, string.Empty),
                        CustomList2 = card.GetCardCustomListValue(1, string.Empty),
                        CustomList3 = card.GetCardCustomListValue(2, string.Empty),
                        CustomField1 = card.GetCardCustomFieldValue(0, string.Empty),
                        CustomField2 = card.GetCardCustomFieldValue(1, string.Empty),
                        CustomField3 = card.GetCardCustomFieldValue(2, string.Empty)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// The open sales and purchases (balance not zero) that meet the filter, by card; a null
        /// filter takes those of every card. Each comes with its date, its terms, and the balance in
        /// the local and the foreign currency.
        /// </summary>
        private IDictionary<int, List<CardTransaction>> GetCardsBalanceDue(IPredicate filter)
        {
            var condition = new PredicateExpression(
                BusinessEventFields.Type == BusinessEventOfType.Invoice | BusinessEventFields.Type == BusinessEventOfType.Bill);
            condition.AddWithAnd(BusinessEventFields.CardId.IsNotNull());
            if (filter != null)
            {
                condition.AddWithAnd(filter);
            }

            return FetchOpenTransactions(condition)
                .GroupBy(t => t.CardId)
                .ToDictionary(g => g.Key, g => g.Select(t => new CardTransaction
                {
                    DateOccurred = t.DateOccurred,
                    Term = t.Term,
                    BalanceDue = t.BalanceDue,
                    BalanceDueForeign = t.BalanceDueForeign
                }).ToList());
        }

        /// <summary>
        /// The open transactions that meet the condition and are dated on or before asOfDate, each
        /// with its due date and its balance put into its age period: by due date when
        /// isUseTransactionTerms is set, else by transaction date.
        /// </summary>
        private IEnumerable<T> GetAgedTransactions<T>(DateTime asOfDate, bool isUseTransactionTerms, IIntCompanyPreferences preferences, IPredicate condition)
            where T : AgedItem, new()
        {
            var filter = new PredicateExpression(condition);
            filter.AddWithAnd(BusinessEventFields.CardId.IsNotNull());
            filter.AddWithAnd(BusinessEventFields.DateOccurred <= asOfDate.Date.AddDays(1).AddTicks(-1));

            var items = new List<T>();
            foreach (var transaction in FetchOpenTransactions(filter))
            {
                var item = new T
                {
                    Id = transaction.Id,
                    CardId = transaction.CardId,
                    DateOccurred = transaction.DateOccurred,
                    DueDate = transaction.Term.GetDueDate(transaction.DateOccurred),
                    BalanceDue = transaction.BalanceDue,
                    BalanceDueForeign = transaction.BalanceDueForeign
                };
                AgeingHelper.SetItemPeriod(isUseTransactionTerms, item, asOfDate, preferences);
                items.Add(item);
            }

            return items.OrderBy(i => i.DateOccurred).ThenBy(i => i.Id).ToList();
        }

        /// <summary>
        /// Reads the business events that meet the condition and whose balance (amount and tax, less
        /// what was applied) is not zero, with their terms; an event without terms gets terms of
        /// type zero, which leave it due on its own date.
        /// </summary>
        private List<OpenTransaction> FetchOpenTransactions(IPredicate condition)
        {
            var query = new QueryFactory().Create()
                .From(new QueryFactory().BusinessEvent.LeftJoin(BusinessEventEntity.Relations.TermEntityUsingTermsId))
                .Where(condition)
                .Select(
                    BusinessEventFields.RecordId,
                    BusinessEventFields.CardId,
                    BusinessEventFields.DateOccurred,
                    BusinessEventFields.CachedAmount,
                    BusinessEventFields.CachedTaxAmount,
                    BusinessEventFields.AppliedAmount,
                    BusinessEventFields.CachedAmountForeign,
                    BusinessEventFields.CachedTaxAmountForeign,
                    BusinessEventFields.AppliedAmountForeign,
                    TermFields.PaymentType,
                    TermFields.NumberOfDaysForDiscount,
                    TermFields.NumberOfDaysForBalanceDue,
                    TermFields.DiscountForEarlyPayment,
                    TermFields.ChargeForLatePayment)
                .WithProjector(row => new OpenTransaction
                {
                    Id = Convert.ToInt32(row["RecordId"]),
                    CardId = Convert.ToInt32(row["CardId"]),
                    DateOccurred = Convert.ToDateTime(row["DateOccurred"]),
                    BalanceDue = ToDecimal(row["CachedAmount"]) + ToDecimal(row["CachedTaxAmount"]) - ToDecimal(row["AppliedAmount"]),
                    BalanceDueForeign = ToDecimal(row["CachedAmountForeign"]) + ToDecimal(row["CachedTaxAmountForeign"]) - ToDecimal(row["AppliedAmountForeign"]),
                    Term = new TermVO
                    {
                        PaymentType = (TermsPaymentType)(row["PaymentType"] is DBNull ? 0 : Convert.ToInt16(row["PaymentType"])),
                        NumberOfDaysForDiscount = row["NumberOfDaysForDiscount"] is DBNull ? 0 : Convert.ToInt32(row["NumberOfDaysForDiscount"]),
                        NumberOfDaysForBalanceDue = row["NumberOfDaysForBalanceDue"] is DBNull ? 0 : Convert.ToInt32(row["NumberOfDaysForBalanceDue"]),
                        DiscountForEarlyPayment = row["DiscountForEarlyPayment"] is DBNull ? 0 : Convert.ToDouble(row["DiscountForEarlyPayment"]),
                        ChargeForLatePayment = row["ChargeForLatePayment"] is DBNull ? 0 : Convert.ToDouble(row["ChargeForLatePayment"])
                    }
                });

            using (var context = AdapterContextFactory.CreateAdapterContext(CompanyFile.Connection))
            using (var adapter = new HuxleyAdapter(context.DbConnection))
            {
                return adapter.FetchQuery(query).Where(t => t.BalanceDue != 0).ToList();
            }
        }

        private static decimal ToDecimal(object value)
        {
            return value is DBNull ? decimal.Zero : Convert.ToDecimal(value);
        }

        /// <summary>
        /// The cards of the report filters, narrowed by card type as the overload by name does.
        /// </summary>
        private IQueryable<PCard> FilterCards(IEFPresentationContext dataContext, short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3)
        {
            var cards = GetCardsUsingFilters(identifiers, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, customList1, customList2, customList3, dataContext);
            if (cardType != 0)
            {
                short storedCardType = (short)(cardType + 14);
                cards = cards.Where(c => c.CardType == storedCardType);
            }

            return cards;
        }

        /// <summary>
        /// The cards with their currency code and current balance, named as the card list shows
        /// them (individuals as "Name, Name2").
        /// </summary>
        private static List<CardSummary> ToCardSummaries(IEFPresentationContext dataContext, IQueryable<PCard> cards)
        {
            var rows = (from card in cards
                        join currencyTable in dataContext.GetTable<PCurrency>()
                            on card.ForeignCurrencyId equals (int?)currencyTable.RecordID into currencyTemp
                        from currency in currencyTemp.DefaultIfEmpty()
                        join balanceTable in dataContext.GetTable<PCardBalanceAndHistory>()
                            on card.RecordID equals balanceTable.CardId into balanceTemp
                        from cardBalance in balanceTemp.DefaultIfEmpty()
                        select new
                        {
                            card.UID,
                            card.RecordID,
                            card.CardIdentifier,
                            card.IsIndividual,
                            card.Name,
                            card.Name2,
                            card.CompanyName,
                            card.IsVisible,
                            card.CardType,
                            CurrencyCode = currency.Code,
                            CurrentBalance = (decimal?)cardBalance.CurrentBalance
                        }).ToList();

            return rows.Select(card => new CardSummary
            {
                Uid = card.UID,
                Id = card.RecordID,
                CardID = card.CardIdentifier,
                CardName = card.IsIndividual ? string.IsNullOrEmpty(card.Name2) ? card.Name : card.Name + ", " + card.Name2 : card.CompanyName,
                CurrencyCode = card.CurrencyCode,
                IsInactive = !card.IsVisible,
                CurrentBalance = card.CurrentBalance,
                Type = (CardType)card.CardType
            }).ToList();
        }

        /// <summary>
        /// One open business event as read for the balance due and the ageing.
        /// </summary>
        private class OpenTransaction
        {
            public int Id { get; set; }
            public int CardId { get; set; }
            public DateTime DateOccurred { get; set; }
            public TermVO Term { get; set; }
            public decimal BalanceDue { get; set; }
            public decimal BalanceDueForeign { get; set; }
        }
    }
}
