/*
 * Builds the card reports of one company file by querying the presentation context through Entity
 * Framework and turning the loaded entities into report rows. Most methods follow the same path.
 * They build a card or contact-log query and narrow it with optional filters. They then load the
 * matching cards in batches of at most BatchSize ids, through LoadByIds or an inline loop. Finally
 * they shape each row in memory, where name formatting and address, tag and custom-value lookups
 * run. Balances come from the balance-and-history table in a separate batched lookup keyed by card
 * record id, and a card without a balance row gets zero. The only state shared between calls is
 * the company file given to the constructor, which both context factory methods read on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The card reports of one company file: card lists and details, addresses, contact logs,
    /// identifiers, card transactions and history. Each call opens its own context and disposes it
    /// before it returns; every result is materialised.
    /// </summary>
    public class PresentationCardsReportsRepository
    {
        /// <summary>
        /// Largest number of ids that one Contains filter takes.
        /// </summary>
        private const int BatchSize = 1000;

        /// <summary>
        /// Internal, so only code in this assembly can create the repository. The company file it
        /// keeps is the one argument both context factories receive.
        /// </summary>
        internal PresentationCardsReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Assigned only by the constructor. No other member here writes it, so every context a
        /// call opens is for the same company file.
        /// </summary>
        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Returns whatever DataContextFactory makes for the company file. Every caller here wraps
        /// the result in a using block, so the calling method owns and disposes it.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        /// <summary>
        /// Only GetGISCardList uses the flat context. It reads PFCard rows instead of PCard rows.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        /// <summary>
        /// The cards of the given ids (all cards when cardIds is null or empty) and type (all types
        /// when null), with their custom values, identifier tags and current balance. recontactBy
        /// keeps the cards with a contact log to recontact on or before it; lastContactBefore keeps
        /// the cards last contacted before it (cards never contacted are left out).
        /// </summary>
        internal IEnumerable<IRptCardSummary> GetCardListSummary(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore, CardType? cardType)
        {
            // The filters below are composed onto one IQueryable. They run in the database only
            // when LoadByIds materialises the query.
            using (var dataContext = CreateEFDataContext())
            {
                // A null cardType gives cards of every type.
                var cards = dataContext.GetCardQuery(cardType);
                if (recontactBy != null)
                {
                    // Copying the value into a local lets the query expression capture a plain
                    // DateTime rather than the nullable parameter.
                    var recontactDate = recontactBy.Value;
                    // One matching entry is enough to keep the card. For example, with recontactBy
                    // on day 10, a card with entries due on days 5 and 20 is kept because of the
                    // day 5 entry.
                    cards = cards.Where(c => c.ContactLog.Any(cl => cl.NextContactDate <= recontactDate));
                }

                if (lastContactBefore != null)
                {
                    var lastContactDate = lastContactBefore.Value;
                    // The Any guard drops cards with no log at all before Max is taken. Only the
                    // latest contact counts: a card contacted on days 3 and 12 is dropped for
                    // lastContactBefore day 10, because its latest contact, day 12, is not before
                    // day 10.
                    cards = cards.Where(c => c.ContactLog.Any() && c.ContactLog.Max(cl => cl.ContactDate) < lastContactDate);
                }

                // The filtered cards are materialised, ordered by record id, before balances are
                // fetched. The balance lookup therefore gets only the ids that survived the
                // filters.
                var list = LoadByIds(cards, cardIds);
                var balances = GetCurrentBalances(dataContext, list.Select(c => c.RecordID).ToList());

                // A card missing from balances is kept with a zero amount, not dropped. ToList
                // runs inside the using block, so every row is built before the context is
                // disposed.
                return list
                    .Select(card => (IRptCardSummary)card.ToRptCardSummary().InsertFields(card.GetCardTag(string.Empty),
                        new AmountValue(balances.TryGetValue(card.RecordID, out decimal balance) ? balance : decimal.Zero)))
                    .ToList();
            }
        }

        /// <summary>
        /// The cards of the given type and ids (no filter where null), with their currency, custom
        /// values and first two addresses.
        /// </summary>
        internal IEnumerable<IRptCardDetail> GetCardListDetail(CardType? cardTypeFilter, IEnumerable<int> cardRecordIdsFilter)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The Include calls load each card's address links with their addresses, plus its
                // currency, in the same query. The in-memory mapping below then finds them already
                // loaded.
                var cards = dataContext.GetCardQuery(cardTypeFilter)
                    .Include(x => x.CardAddress)
                        .ThenInclude(x => x.Address)
                    .Include(x => x.Currency);

                // LoadByIds filters this same query, so the Includes still apply to every batch.
                return LoadByIds(cards, cardRecordIdsFilter)
                    .Select(card =>
                    {
                        var detail = card.ToRptCardDetail();
                        detail.Identifier = card.GetCardTag(string.Empty);
                        // Only address slots 1 and 2 are read for the detail list; the other slots
                        // are ignored here.
                        detail.Address1 = card.GetCardAddress(1);
                        detail.Address2 = card.GetCardAddress(2);
                        return (IRptCardDetail)detail;
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The given cards (all when the filter is null or empty) with their balance and first two
        /// addresses, for a map of cards.
        /// </summary>
        internal IEnumerable<IRptGISCard> GetGISCardList(IEnumerable<int> cardRecordIdsFilter)
        {
            // Declared outside the using block so the loaded cards remain available after the flat
            // context is disposed.
            List<PFCard> cards;
            using (var flatContext = CreateEFFlatDataContext())
            {
                var query = flatContext.GetCardQuery(null)
                    .Include(x => x.CardAddress)
                        .ThenInclude(x => x.Address);
                // Calls the PFCard overload of LoadByIds. Its batching and ordering are the same
                // as for PCard.
                cards = LoadByIds(query, cardRecordIdsFilter);
            }

            IDictionary<int, decimal> balances;
            // A presentation context is opened only after the flat one is disposed, so at most one
            // context is open at a time. The flat cards' record ids are used to look up balances
            // there.
            using (var dataContext = CreateEFDataContext())
            {
                balances = GetCurrentBalances(dataContext, cards.Select(c => c.RecordID).ToList());
            }

            // This mapping runs after both contexts are gone. It works only on the addresses
            // loaded by the Include and on the balances dictionary.
            return cards
                .Select(card => (IRptGISCard)card.ToRptGISCard().InsertFields(
                    new AmountValue(balances.TryGetValue(card.RecordID, out decimal balance) ? balance : decimal.Zero),
                    card.GetCardAddress(1, new RptAddresses()),
                    card.GetCardAddress(2, new RptAddresses())))
                .ToList();
        }

        /// <summary>
        /// Every card with its five address slots (an empty address where a slot is not used),
        /// ordered by the name shown.
        /// </summary>
        internal IEnumerable<IRptCardAddresses> GetCardAddresses()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The query is materialised first. Name formatting and sorting then run in memory,
                // because FormatCardName is a C# method. ThenBy on Id keeps a fixed order between
                // cards whose formatted names are equal.
                return dataContext.GetCardWithAddressesQuery()
                    .ToList()
                    .Select(card => new RptCardAddresses
                    {
                        Id = card.RecordID,
                        CardIdentifier = card.CardIdentifier,
                        CardName = RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, true),
                        Type = (CardType)card.CardType,
                        IsInactive = !card.IsVisible,
                        Address1 = card.GetCardAddress(1),
                        Address2 = card.GetCardAddress(2),
                        Address3 = card.GetCardAddress(3),
                        Address4 = card.GetCardAddress(4),
                        Address5 = card.GetCardAddress(5)
                    })
                    .OrderBy(x => x.CardName)
                    .ThenBy(x => x.Id)
                    .Cast<IRptCardAddresses>()
                    .ToList();
            }
        }

        /// <summary>
        /// The contact log entries dated from fromDate to toDate (both days in full), each with its
        /// card's name, type, identifier tags, first phone number and custom values.
        /// </summary>
        internal IEnumerable<IRptCardContactLog> GetCardContactLog(DateTime fromDate, DateTime toDate)
        {
            // Truncating to the date and adding a day makes the upper bound exclusive midnight
            // after toDate. For example, fromDate day 1 at 15:00 and toDate day 3 at 09:00 select
            // from day 1 00:00 up to, but not including, day 4 00:00.
            var fromDay = fromDate.Date;
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                // Entries are loaded first, ordered by contact date and then record id. The Where
                // and Select below keep that order.
                var logs = dataContext.GetTable<PContactLog>()
                    .Where(log => log.ContactDate >= fromDay && log.ContactDate < toDay)
                    .OrderBy(log => log.ContactDate)
                    .ThenBy(log => log.RecordID)
                    .ToList();

                // Distinct means each card is requested once, however many log entries it has.
                var cardIds = logs.Select(l => l.CardRecordId).Distinct().ToList();
                var cards = new Dictionary<int, PCard>();
                // Ids go to the database in slices of BatchSize. For example, 2,500 ids make three
                // queries of 1,000, 1,000 and 500.
                for (int i = 0; i < cardIds.Count; i += BatchSize)
                {
                    var batchIds = cardIds.Skip(i).Take(BatchSize).ToList();
                    foreach (var card in dataContext.GetCardQuery()
                                 .Include(x => x.CardAddress)
                                     .ThenInclude(x => x.Address)
                                 .Where(c => batchIds.Contains(c.RecordID))
                                 .ToList())
                    {
                        // Cards are stored by record id, so the lookup while building the rows is
                        // a dictionary hit rather than another query.
                        cards[card.RecordID] = card;
                    }
                }

                // An entry whose card id is not in the dictionary is dropped. Because of this
                // filter, the indexer below never throws KeyNotFoundException.
                return logs
                    .Where(log => cards.ContainsKey(log.CardRecordId))
                    .Select(log =>
                    {
                        var card = cards[log.CardRecordId];
                        // Enum ToString gives the member name, or the number as text when the
                        // stored value matches no CardType member.
                        var cardType = (CardType)card.CardType;
                        // Phone1 is taken from address slot 1 only. Positions 0, 1 and 2 pick the
                        // first three custom list values and the first three custom field values,
                        // with an empty string as the fallback argument.
                        return (IRptCardContactLog)new RptCardContactLog(log.RecordID, log.CardRecordId, log.ContactDate, log.NextContactDate, log.Notes,
                            log.ContactName, log.ElapseTime, card.GetCardAddress(1).Phone1,
                            card.GetCardCustomListValue(0, string.Empty), card.GetCardCustomListValue(1, string.Empty), card.GetCardCustomListValue(2, string.Empty),
                            card.GetCardCustomFieldValue(0, string.Empty), card.GetCardCustomFieldValue(1, string.Empty), card.GetCardCustomFieldValue(2, string.Empty),
                            RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, true),
                            card.CardIdentifier, cardType.ToString(), card.GetCardTag(string.Empty));
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Each identifier tag given to a card: one row per card and tag, ordered by card and tag.
        /// </summary>
        internal IEnumerable<IRptCardIdentifier> GetCardIdentifiers()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Ordering, the navigation to m.Tag and the projection all run in one database
                // query. A card with two tags gives two rows.
                return dataContext.GetTable<PCardTagMapping>()
                    .OrderBy(m => m.CardId)
                    .ThenBy(m => m.Tag.Tag1)
                    .Select(m => new RptCardIdentifier
                    {
                        Id = m.TagId,
                        Identifier = m.Tag.Tag1,
                        Description = m.Tag.Label,
                        CardId = m.CardId
                    })
                    .Cast<IRptCardIdentifier>()
                    .ToList();
            }
        }

        /// <summary>
        /// The identifier tags themselves, for the identifiers report: one row per tag, ordered by
        /// tag, with no card (CardId 0).
        /// </summary>
        internal IEnumerable<IRptCardIdentifier> GetCardIdentifiersRpt()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Reads the tag table directly, so a tag mapped to no card still appears, unlike
                // in GetCardIdentifiers.
                return dataContext.GetTable<PTag>()
                    .OrderBy(t => t.Tag1)
                    .Select(t => new RptCardIdentifier
                    {
                        Id = t.RecordID,
                        Identifier = t.Tag1,
                        Description = t.Label,
                        CardId = 0
                    })
                    .Cast<IRptCardIdentifier>()
                    .ToList();
            }
        }

        /// <summary>
        /// The journal transactions of card transactions (sales, purchases, payments, ...) dated
        /// from fromDate to toDate (both days in full), of one source journal when sourceJournalType
        /// is given, each with its card and the amount of its business event.
        /// </summary>
        internal IEnumerable<IRptCardTransactions> GetCardTransactions(DateTime fromDate, DateTime toDate, int? sourceJournalType)
        {
            // The day bounds work as in GetCardContactLog: toDate counts in full and the upper
            // bound is exclusive.
            var fromDay = fromDate.Date;
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                // Both joins are inner joins. A journal transaction appears only when its business
                // event is a PBaseTransferEvent and that event's card exists. The (int?) casts let
                // the nullable foreign keys be compared with the non-null record ids.
                var query = from journal in dataContext.GetTable<PJournalTransaction>()
                            join businessEvent in dataContext.GetTable<PBusinessEvent>().OfType<PBaseTransferEvent>()
                                on journal.BusinessEventId equals (int?)businessEvent.RecordID
                            join card in dataContext.GetTable<PCard>()
                                on businessEvent.CardId equals (int?)card.RecordID
                            where journal.DateOccurred >= fromDay && journal.DateOccurred < toDay
                            select new { journal, businessEvent, card };

                if (sourceJournalType != null)
                {
                    var journalType = sourceJournalType.Value;
                    // The journal type filter is added to the query before it runs, so it is
                    // applied in the database.
                    query = query.Where(x => x.journal.JournalType == journalType);
                }

                // The anonymous projection limits the SQL to the columns needed and adds cached
                // amount and cached tax in the database; for example, 100.00 and 15.00 give
                // 115.00. Ordering then runs in memory on the formatted name, with card id
                // separating equal names, then date and record id.
                return query
                    .Select(x => new
                    {
                        x.journal.RecordID,
                        x.journal.DateOccurred,
                        x.journal.JournalType,
                        x.journal.EventIdentifier,
                        x.journal.Description,
                        Amount = x.businessEvent.CachedAmount + x.businessEvent.CachedTaxAmount,
                        CardId = x.card.RecordID,
                        x.card.CardIdentifier,
                        x.card.IsIndividual,
                        x.card.Name,
                        x.card.Name2,
                        x.card.CompanyName,
                        x.card.CardType
                    })
                    .ToList()
                    .Select(x => new RptCardTransactions
                    {
                        Id = x.RecordID,
                        CardId = x.CardId,
                        CardIdentifier = x.CardIdentifier,
                        CardName = RptCardHelper.FormatCardName(x.IsIndividual, x.Name, x.Name2, x.CompanyName, true),
                        Type = (CardType)x.CardType,
                        Date = x.DateOccurred,
                        SourceJournalType = x.JournalType,
                        EventIdentifier = x.EventIdentifier,
                        Memo = x.Description,
                        Amount = x.Amount
                    })
                    .OrderBy(x => x.CardName)
                    .ThenBy(x => x.CardId)
                    .ThenBy(x => x.Date)
                    .ThenBy(x => x.Id)
                    .Cast<IRptCardTransactions>()
                    .ToList();
            }
        }

        /// <summary>
        /// The cards of one type, each with its summary (balance, currency) and payment history; a
        /// card without a balance row has a zero history.
        /// </summary>
        internal IEnumerable<IRptCardHistory> GetCardHistory(CardType cardType)
        {
            // The enum is cast once to short, outside the query, to compare with the stored card
            // type column.
            var storedCardType = (short)cardType;
            using (var dataContext = CreateEFDataContext())
            {
                // Both joins are left joins through DefaultIfEmpty. A card with no foreign
                // currency or no balance row is still returned, with a null currency code and null
                // balance fields. The nullable casts in the projection let those columns come back
                // as null.
                var rows = (from card in dataContext.GetTable<PCard>()
                            where card.CardType == storedCardType
                            join currencyTable in dataContext.GetTable<PCurrency>()
                                on card.ForeignCurrencyId equals (int?)currencyTable.RecordID into currencyTemp
                            from currency in currencyTemp.DefaultIfEmpty()
                            join balanceTable in dataContext.GetTable<PCardBalanceAndHistory>()
                                on card.RecordID equals balanceTable.CardId into balanceTemp
                            from balance in balanceTemp.DefaultIfEmpty()
                            select new
                            {
                                card.RecordID,
                                card.UID,
                                card.CardIdentifier,
                                card.IsIndividual,
                                card.Name,
                                card.Name2,
                                card.CompanyName,
                                card.IsVisible,
                                card.CardType,
                                CurrencyCode = currency.Code,
                                CurrentBalance = (decimal?)balance.CurrentBalance,
                                LastTransaction = (DateTime?)balance.HistoryLastTransaction,
                                LastPayment = (DateTime?)balance.HistoryLastPayment,
                                TotalNumberPaid = (int?)balance.HistoryTotalNumberPaid,
                                TotalDaysToPay = (int?)balance.HistoryTotalDaysToPay,
                                HighestTransactionAmount = (decimal?)balance.HistoryHighestTransactionAmount,
                                HighestBalance = (decimal?)balance.HistoryHighestBalance
                            }).ToList();

                // Missing balance fields default to zero. For the average, 25 total days over 2
                // payments gives 12.5, which AwayFromZero rounds to 13.
                return rows
                    .Select(r => new RptCardHistory
                    {
                        Id = r.RecordID,
                        Summary = new CardSummary
                        {
                            Id = r.RecordID,
                            Uid = r.UID,
                            CardID = r.CardIdentifier,
                            CardName = RptCardHelper.FormatCardName(r.IsIndividual, r.Name, r.Name2, r.CompanyName, true),
                            Type = (CardType)r.CardType,
                            CurrencyCode = r.CurrencyCode,
                            IsInactive = !r.IsVisible,
                            CurrentBalance = r.CurrentBalance ?? decimal.Zero
                        },
                        History = new CardHistory
                        {
                            LastTransactionDate = r.LastTransaction,
                            LastPaymentDate = r.LastPayment,
                            TotalNumberPaid = r.TotalNumberPaid ?? 0,
                            // The average is only worked out when at least one payment was made.
                            AverageDaysToPay = (r.TotalNumberPaid ?? 0) > 0
                                ? Convert.ToInt32(Math.Round((r.TotalDaysToPay ?? 0) / (decimal)r.TotalNumberPaid.Value, 0, MidpointRounding.AwayFromZero))
                                : 0,
                            HighestTransactionAmount = r.HighestTransactionAmount ?? decimal.Zero,
                            HighestBalance = r.HighestBalance ?? decimal.Zero
                        }
                    })
                    .OrderBy(x => x.Summary.CardName)
                    .ThenBy(x => x.Id)
                    .Cast<IRptCardHistory>()
                    .ToList();
            }
        }

        /// <summary>
        /// The contact log entries whose recontact date is on or before asOfDate (that day in
        /// full), each with its card's name, type and five address slots, oldest recontact first.
        /// </summary>
        internal IEnumerable<IRptToDoListOverdueContacts> GetToDoListOverdueContacts(DateTime asOfDate)
        {
            // Only an upper bound is applied: every entry due on asOfDate or any earlier day is
            // overdue, however old it is.
            var toDay = asOfDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                // Entries with no recontact date are excluded before the comparison.
                var logs = dataContext.GetTable<PContactLog>()
                    .Where(log => log.NextContactDate != null && log.NextContactDate < toDay)
                    .OrderBy(log => log.NextContactDate)
                    .ThenBy(log => log.RecordID)
                    .ToList();

                // Cards are fetched once per distinct id, in slices of BatchSize, the same way as
                // in GetCardContactLog.
                var cardIds = logs.Select(l => l.CardRecordId).Distinct().ToList();
                var cards = new Dictionary<int, PCard>();
                for (int i = 0; i < cardIds.Count; i += BatchSize)
                {
                    var batchIds = cardIds.Skip(i).Take(BatchSize).ToList();
                    // GetCardWithAddressesQuery is used so the five address slots read below are
                    // available.
                    foreach (var card in dataContext.GetCardWithAddressesQuery().Where(c => batchIds.Contains(c.RecordID)).ToList())
                    {
                        cards[card.RecordID] = card;
                    }
                }

                // Entries whose card was not loaded are skipped, so the dictionary indexer below
                // cannot throw.
                return logs
                    .Where(log => cards.ContainsKey(log.CardRecordId))
                    .Select(log =>
                    {
                        var card = cards[log.CardRecordId];
                        return (IRptToDoListOverdueContacts)new RptToDoListOverdueContacts
                        {
                            Id = log.RecordID,
                            CardRecID = card.RecordID,
                            CardName = RptCardHelper.FormatCardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName, true),
                            Type = (CardType)card.CardType,
                            ContactDate = log.ContactDate,
                            NextContactDate = log.NextContactDate,
                            ContactName = log.ContactName,
                            Notes = log.Notes,
                            Address1 = card.GetCardAddress(1),
                            Address2 = card.GetCardAddress(2),
                            Address3 = card.GetCardAddress(3),
                            Address4 = card.GetCardAddress(4),
                            Address5 = card.GetCardAddress(5)
                        };
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The cards that the report filters select, of every type.
        /// </summary>
        internal IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn)
        {
            // Passes null as the card type, which means no type filter.
            return GetReportCardFilters(identifier, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, null);
        }

        /// <summary>
        /// The cards that the report filters select (postcode range, last contact, recontact date,
        /// identifier tags; see CardQueryExtensions.GetCardsWithContext), of the given type when
        /// one is given, with their custom values and identifier tags.
        /// </summary>
        internal IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, CardType? cardType)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Only ids come from the filter query. The cards are then reloaded through
                // GetCardQuery(cardType), so the type filter and the card shaping apply to the
                // selected ids.
                var cardIds = dataContext.GetCardsWithContext(postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifier, null, null, null)
                    .Select(c => c.RecordID)
                    .Distinct()
                    .ToList();

                return LoadByIds(dataContext.GetCardQuery(cardType), cardIds)
                    .Select(card => (IRptCardSummary)card.ToRptCardSummary().InsertFields(card.GetCardTag(string.Empty)))
                    .ToList();
            }
        }

        /// <summary>
        /// Loads the cards of the query, only those of the given ids when there are any, in batches
        /// of BatchSize ids, ordered by record id.
        /// </summary>
        private static List<PCard> LoadByIds(IQueryable<PCard> cards, IEnumerable<int> ids)
        {
            // Repeated ids are removed first, so a card is not fetched again in a later batch.
            // Null and empty both mean no id filter.
            var idList = ids?.Distinct().ToList();
            if (idList == null || idList.Count == 0)
            {
                // With no id filter, the whole query is loaded in a single round trip.
                return cards.OrderBy(c => c.RecordID).ToList();
            }

            var result = new List<PCard>();
            // For example, 1,500 distinct ids run two queries of 1,000 and 500 ids.
            for (int i = 0; i < idList.Count; i += BatchSize)
            {
                var batchIds = idList.Skip(i).Take(BatchSize).ToList();
                result.AddRange(cards.Where(c => batchIds.Contains(c.RecordID)).ToList());
            }

            // Batch results are merged and sorted again by record id, so the order does not depend
            // on how each batch returned its rows.
            return result.OrderBy(c => c.RecordID).ToList();
        }

        /// <summary>
        /// As the PCard overload, over the flat context's cards.
        /// </summary>
        private static List<PFCard> LoadByIds(IQueryable<PFCard> cards, IEnumerable<int> ids)
        {
            // Same steps as the PCard overload: distinct ids, a single query when no ids are
            // given, and batches of BatchSize otherwise.
            var idList = ids?.Distinct().ToList();
            if (idList == null || idList.Count == 0)
            {
                return cards.OrderBy(c => c.RecordID).ToList();
            }

            var result = new List<PFCard>();
            for (int i = 0; i < idList.Count; i += BatchSize)
            {
                var batchIds = idList.Skip(i).Take(BatchSize).ToList();
                result.AddRange(cards.Where(c => batchIds.Contains(c.RecordID)).ToList());
            }

            return result.OrderBy(c => c.RecordID).ToList();
        }

        /// <summary>
        /// The current balance of each of the cards that has a balance row.
        /// </summary>
        private static IDictionary<int, decimal> GetCurrentBalances(IEFPresentationContext dataContext, IList<int> cardIds)
        {
            // Cards without a balance row are absent from the result. Callers read it with
            // TryGetValue and use zero in that case.
            var balances = new Dictionary<int, decimal>();
            // An empty id list runs no query and returns an empty dictionary.
            for (int i = 0; i < cardIds.Count; i += BatchSize)
            {
                var batchIds = cardIds.Skip(i).Take(BatchSize).ToList();
                foreach (var balance in dataContext.GetTable<PCardBalanceAndHistory>()
                             .Where(b => batchIds.Contains(b.CardId))
                             .Select(b => new { b.CardId, b.CurrentBalance })
                             .ToList())
                {
                    // Assignment by key means a later row for the same card replaces an earlier
                    // one instead of throwing on a duplicate key.
                    balances[balance.CardId] = balance.CurrentBalance;
                }
            }

            return balances;
        }
    }
}
