/*
 * Builds Entity Framework queries and in-memory lookups over card data for reporting. Most
 * operations come in two parallel forms: one over the flat presentation context (PF types) and one
 * over the presentation context (P types). The query builders return unexecuted queries with
 * eager-loaded navigation collections. The activity methods join register rows to cards, filter by
 * a year/month window and card type, and sum the results. The batch lookups split card id lists
 * into chunks and fill one dictionary per call. The per-card accessors read navigation collections
 * in memory, so the cards must have been loaded with those collections included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    public static class CardQueryExtensions
    {
        /// <summary>
        /// Largest number of card ids sent in one Contains filter; each batch becomes a separate
        /// query whose IN list holds at most this many values.
        /// </summary>
        private const int BATCH_SIZE = 1000;

        /// <summary>
        /// Eager-loads addresses, custom field values and custom list values with their lists; the
        /// identity Select keeps the entity shape, so the includes still apply when the query runs.
        /// </summary>
        public static IQueryable<PFCard> GetCardWithAddressesQuery(this IEFFlatPresentationContext context)
        {
            return context.GetTable<PFCard>()
                .Include(x => x.CardAddress)
                    .ThenInclude(_ => _.Address)
                .Include(x => x.CardCustomFieldValue)
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(_ => _.CustomListValue)
                        .ThenInclude(_ => _.CustomList)
                .Select(card => card);
        }

        /// <summary>
        /// Same include set as the flat overload, over the presentation card table.
        /// </summary>
        public static IQueryable<PCard> GetCardWithAddressesQuery(this IEFPresentationContext context)
        {
            return context.GetTable<PCard>()
                .Include(x => x.CardAddress)
                    .ThenInclude(_ => _.Address)
                .Include(x => x.CardCustomFieldValue)
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(_ => _.CustomListValue)
                        .ThenInclude(_ => _.CustomList)
                .Select(card => card);
        }

        /// <summary>
        /// A null cardType disables the filter; otherwise only cards whose stored type equals it
        /// are returned. Tags are included here but addresses are not.
        /// </summary>
        public static IQueryable<PFCard> GetCardQuery(this IEFFlatPresentationContext context, CardType? cardType)
        {
            // The enum is cast to short? so the comparison matches the short CardType column; when
            // cardType is null, the first operand of the predicate is true and this value is never
            // compared.
            var cardTypeVal = (short?)cardType;
            return context.GetTable<PFCard>()
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(x => x.CustomListValue)
                        .ThenInclude(x => x.CustomList)
                .Include(x => x.CardCustomFieldValue)
                .Include(x => x.CardTagMapping)
                    .ThenInclude(x => x.Tag)
                .Where(card => cardType == null || card.CardType == cardTypeVal);
        }

        /// <summary>
        /// Loads custom list and custom field values only, with no tag include and no card type
        /// filter.
        /// </summary>
        public static IQueryable<PFCard> GetCardQueryWithCustomValues(this IEFFlatPresentationContext context)
        {
            return context.GetTable<PFCard>()
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(x => x.CustomListValue)
                        .ThenInclude(x => x.CustomList)
                .Include(x => x.CardCustomFieldValue)
                .Select(card => card);
        }

        /// <summary>
        /// Presentation-table counterpart of the flat query above.
        /// </summary>
        public static IQueryable<PCard> GetCardQueryWithCustomValues(this IEFPresentationContext context)
        {
            return context.GetTable<PCard>()
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(x => x.CustomListValue)
                        .ThenInclude(x => x.CustomList)
                .Include(x => x.CardCustomFieldValue)
                .Select(card => card);
        }

        /// <summary>
        /// With the default null argument, every card is returned with custom values and tags
        /// loaded.
        /// </summary>
        public static IQueryable<PCard> GetCardQuery(this IEFPresentationContext context, CardType? cardType = default(CardType?))
        {
            var cardTypeVal = (short?)cardType;
            return context.GetTable<PCard>()
                .Include(x => x.CardCustomListValue)
                    .ThenInclude(x => x.CustomListValue)
                        .ThenInclude(x => x.CustomList)
                .Include(x => x.CardCustomFieldValue)
                .Include(x => x.CardTagMapping)
                    .ThenInclude(x => x.Tag)
                .Where(card => cardType == null || card.CardType == cardTypeVal);
        }

        /// <summary>
        /// Returns, per card id, twelve monthly Activity values starting at the month of fromDate;
        /// the day part of fromDate is ignored because rows are matched only by Year and Month.
        /// </summary>
        public static IDictionary<int, decimal[]> GetCardMultiPeriodBalanceForFiscalYear(this IEFFlatPresentationContext context, CardType cardType, DateTime fromDate)
        {
            var fromDateRange = fromDate;
            var toDateRange = fromDateRange.AddMonths(12);

            var cardRegisterSource = context.GetTable<PFCardRegister>();
            var cardSource = context.GetTable<PFCard>();

            // The window is tested with separate year and month comparisons, inclusive at both
            // ends, because register rows store the period as two columns rather than a date.
            var rawResults = cardRegisterSource
                .Join(cardSource, cr => cr.CardId, c => c.RecordID, (cr, c) => new { cr, c })
                .Where(h => ((h.cr.Year > fromDateRange.Year)
                             || (h.cr.Year == fromDateRange.Year && h.cr.Month >= fromDateRange.Month))
                       && ((h.cr.Year < toDateRange.Year)
                           || (h.cr.Year == toDateRange.Year && h.cr.Month <= toDateRange.Month))
                       && h.c.CardType == (short)cardType)
                .OrderBy(h => h.cr.CardId)
                .ThenBy(h => h.cr.Year)
                .ThenBy(h => h.cr.Month)
                .Select(h => new
                {
                    h.cr.CardId,
                    h.cr.Year,
                    h.cr.Month,
                    h.cr.Activity
                });

            // Each entry of output pairs a card id with that card's year, month and activity rows,
            // which the loop below spreads into month slots.
            var output = rawResults
                .ToMultiValueDictionary(x => x.CardId, x => new { x.Year, x.Month, x.Activity });

            var returnDict = new Dictionary<int, decimal[]>();
            foreach (var data in output)
            {
                // Slot i holds the activity for the month i months after fromDate. If fromDate
                // falls in November, slot 0 is November and slot 2 is January of the next year; a
                // month with no row stays 0, the default decimal from SingleOrDefault.
                var array = new decimal[12];
                var date = fromDateRange;
                for (int i = 0; i < 12; i++)
                {
                    // SingleOrDefault throws if a card has two register rows for the same year and
                    // month.
                    array[i] = data.Value
                        .Where(a => a.Year == date.Year && a.Month == date.Month)
                        .Select(a => a.Activity)
                        .SingleOrDefault();
                    date = date.AddMonths(1);
                }

                returnDict.Add(data.Key, array);
            }

            return returnDict;
        }

        /// <summary>
        /// Returns register totals for the period, reduced by the matching excluded amounts. For
        /// example, a card total of 500 with an exclusion of 120 becomes 380. Excluded keys with no
        /// register total are ignored, and excludeActivities must not be null.
        /// </summary>
        public static IDictionary<int, IAmount> GetCardActivities(this IEFFlatPresentationContext context, CardType cardType, DateTime fromDate,
            DateTime toDate, bool addAdjustments, IDictionary<int, IAmount> excludeActivities)
        {
            var cardActivities = GetCardActivitiesFromCardRegister(context, cardType, fromDate, toDate, addAdjustments);

            // The entry is replaced with a new AmountValue rather than changed in place; the
            // dictionary being returned is the one built by the register query.
            foreach (var excludeActivity in excludeActivities)
                if (cardActivities.TryGetValue(excludeActivity.Key, out var current))
                    cardActivities[excludeActivity.Key] = new AmountValue(current.Value - excludeActivity.Value.Value);

            return cardActivities;
        }

        /// <summary>
        /// Sums Activity per card over the inclusive year/month window for one card type; cards
        /// with no register rows in the window have no entry.
        /// </summary>
        public static IDictionary<int, IAmount> GetCardActivitiesFromCardRegister(this IEFFlatPresentationContext context,
            CardType cardType,
            DateTime fromDate,
            DateTime toDate,
            bool addAdjustments = false)
        {
            var cardRegisterSource = context.GetTable<PFCardRegister>();
            var cardSource = context.GetTable<PFCard>();

            var rawResults = cardRegisterSource
                .Join(cardSource, c => c.CardId, card => card.RecordID, (c, card) => new { c, card })
                .Where(h => ((h.c.Year > fromDate.Year)
                             || (h.c.Year == fromDate.Year && h.c.Month >= fromDate.Month))
                       && ((h.c.Year < toDate.Year)
                           || (h.c.Year == toDate.Year && h.c.Month <= toDate.Month))
                       && h.card.CardType == (short)cardType);

            // The sums are taken as decimal? and turned into 0 by GetValueOrDefault when null.
            // Adjustment is added only when addAdjustments is set: rows with Activity 100 and 50
            // and Adjustment 10 give 160 with adjustments and 150 without. ToDictionary runs the
            // query.
            var cardActivities = rawResults
                 .Select(h => new
                 {
                     h.c.CardId,
                     h.c.Activity,
                     h.c.Adjustment
                 })
                 .GroupBy(c => c.CardId)
                 .Select(grouped =>
                    new
                    {
                        CardId = grouped.Key,
                        Amount = grouped.Sum(g => (decimal?)g.Activity),
                        Adjusment = grouped.Sum(g => (decimal?)g.Adjustment)
                    })
                 .ToDictionary(
                     x => x.CardId,
                     y => new AmountValue(y.Amount.GetValueOrDefault() + (addAdjustments ? y.Adjusment.GetValueOrDefault() : 0)) as IAmount);

            return cardActivities;
        }

        /// <summary>
        /// With based on the CardRegister Table
        /// </summary>
        public static IDictionary<(int CardId, int Year, int Month), decimal> GetCardActivitiesFromCardRegisterByMonth(this IEFFlatPresentationContext context,
            CardType cardType,
            DateTime fromDate,
            DateTime toDate,
            bool addAdjustments = false)
        {
            var cardRegisterSource = context.GetTable<PFCardRegister>();
            var cardSource = context.GetTable<PFCard>();

            // Uses the same window and card type filter as the per-card total, but keeps Year and
            // Month so the amounts can be grouped per month.
            var rawResults = cardRegisterSource
                .Join(cardSource, c => c.CardId, card => card.RecordID, (c, card) => new { c, card })
                .Where(h => ((h.c.Year > fromDate.Year)
                             || (h.c.Year == fromDate.Year && h.c.Month >= fromDate.Month))
                       && ((h.c.Year < toDate.Year)
                           || (h.c.Year == toDate.Year && h.c.Month <= toDate.Month))
                       && h.card.CardType == (short)cardType)
                .Select(h => new
                 {
                     h.c.CardId,
                     h.c.Activity,
                     h.c.Adjustment,
                     h.c.Year,
                     h.c.Month
                 });

            // Each key is one card and month. Two rows for card 7 in one month with Activity 20
            // and 30 give that key 50, plus their adjustments when addAdjustments is set. Months
            // with no rows have no key.
            var cardActivities = rawResults
                 .GroupBy(c => new { c.CardId, c.Year, c.Month })
                 .Select(grouped =>
                     new
                     {
                         grouped.Key.CardId,
                         grouped.Key.Year,
                         grouped.Key.Month,
                         Amount = grouped.Sum(g => (decimal?)g.Activity),
                         Adjusment = grouped.Sum(g => (decimal?)g.Adjustment)
                     })
                 .ToDictionary(
                     x => (x.CardId, x.Year, x.Month),
                     y => y.Amount.GetValueOrDefault() + (addAdjustments ? y.Adjusment.GetValueOrDefault() : 0));

            return cardActivities;
        }

        /// <summary>
        /// Maps each card to the concatenation of its tag strings in sorted order; tags "C" and "A"
        /// give "AC". Cards without tags get no entry, and an empty id list returns an empty
        /// dictionary without querying.
        /// </summary>
        public static IDictionary<int, string> GetCardTagsIdentifier(this IEFFlatPresentationContext context, IList<int> cardIds)
        {
            var tagIdentifiers = new Dictionary<int, string>();
            if (cardIds.Count > 0)
            {
                // The join to Tag comes from the navigation property; grouping and concatenation
                // happen in memory after ToList, per batch.
                var cardTagsQuery = context.GetTable<PFCardTagMapping>()
                    .OrderBy(c => c.CardId)
                    .ThenBy(c => c.Tag.Tag1)
                    .Select(c => new
                    {
                        c.CardId,
                        Tag = c.Tag.Tag1
                    });

                // For 2500 ids this gives 3 batches: 0–999, 1000–1999 and 2000–2499. When the
                // count is an exact multiple of BATCH_SIZE, the extra final batch is empty and
                // adds nothing.
                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    // Skip/Take is deferred over cardIds and is read when the query runs inside
                    // this same iteration, so each batch sees its own slice.
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardTagsQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .ToList()
                        .GroupBy(c => c.CardId)
                        .Select(g => new
                        {
                            CardId = g.Key,
                            Tag = g.Select(x => x.Tag).OrderBy(x => x).Aggregate((a, b) => a + b)
                        })
                        .AddToDictionary(
                            tagIdentifiers,
                            r => r.CardId,
                            r => r.Tag);
                }
            }

            return tagIdentifiers;
        }

        /// <summary>
        /// Maps (card id, list index) to the selected custom list value text for the given cards,
        /// in batches of BATCH_SIZE ids.
        /// </summary>
        public static IDictionary<(int CardId, int ListIndex), string> GetCardCustomListValues(this IEFFlatPresentationContext context, IList<int> cardIds)
        {
            var valueIdentifiers = new Dictionary<(int CardId, int ListIndex), string>();
            if (cardIds.Count > 0)
            {
                // The ListIndex and Value columns are reached through navigation properties, which
                // the provider turns into joins in the same query.
                var cardCustomListValueQuery = context.GetTable<PFCardCustomListValue>()
                    .Select(c => new
                    {
                        CardId = c.CardRecordId,
                        c.CustomListValue.CustomList.ListIndex,
                        c.CustomListValue.Value
                    });

                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardCustomListValueQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .AddToDictionary(
                            valueIdentifiers,
                            r => (r.CardId, r.ListIndex),
                            r => r.Value);
                }
            }

            return valueIdentifiers;
        }

        /// <summary>
        /// Maps (card id, field index) to the custom field value for the given cards. Unlike the
        /// tag lookup, the projected rows go straight to AddToDictionary with no in-memory
        /// grouping.
        /// </summary>
        public static IDictionary<(int CardId, int FieldIndex), string> GetCardCustomFieldValues(this IEFFlatPresentationContext context, IList<int> cardIds)
        {
            var valueIdentifiers = new Dictionary<(int CardId, int FieldIndex), string>();
            if (cardIds.Count > 0)
            {
                var cardCustomFieldQuery = context.GetTable<PFCardCustomFieldValue>()
                    .Select(f => new
                    {
                        CardId = f.CardRecordId,
                        f.FieldIndex,
                        f.Value
                    });

                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardCustomFieldQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .AddToDictionary(
                            valueIdentifiers,
                            r => (r.CardId, r.FieldIndex),
                            r => r.Value);
                }
            }

            return valueIdentifiers;
        }


        /// <summary>
        /// Presentation-table version of the tag lookup, with the same batching, sorting and
        /// concatenation.
        /// </summary>
        public static IDictionary<int, string> GetCardTagsIdentifier(this IEFPresentationContext context, IList<int> cardIds)
        {
            var tagIdentifiers = new Dictionary<int, string>();
            if (cardIds.Count > 0)
            {
                var cardTagsQuery = context.GetTable<PCardTagMapping>()
                    .OrderBy(c => c.CardId)
                    .ThenBy(c => c.Tag.Tag1)
                    .Select(c => new
                    {
                        c.CardId,
                        Tag = c.Tag.Tag1
                    });

                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardTagsQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .ToList()
                        .GroupBy(c => c.CardId)
                        .Select(g => new
                        {
                            CardId = g.Key,
                            Tag = g.Select(x => x.Tag).OrderBy(x => x).Aggregate((a, b) => a + b)
                        })
                        .AddToDictionary(
                            tagIdentifiers,
                            r => r.CardId,
                            r => r.Tag);
                }
            }

            return tagIdentifiers;
        }

        /// <summary>
        /// Presentation-table version of the custom list lookup, keyed by card id and list index.
        /// </summary>
        public static IDictionary<(int CardId, int ListIndex), string> GetCardCustomListValues(this IEFPresentationContext context, IList<int> cardIds)
        {
            var valueIdentifiers = new Dictionary<(int CardId, int ListIndex), string>();
            if (cardIds.Count > 0)
            {
                var cardCustomListValueQuery = context.GetTable<PCardCustomListValue>()
                    .Select(c => new
                    {
                        CardId = c.CardRecordId,
                        c.CustomListValue.CustomList.ListIndex,
                        c.CustomListValue.Value
                    });

                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardCustomListValueQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .AddToDictionary(
                            valueIdentifiers,
                            r => (r.CardId, r.ListIndex),
                            r => r.Value);
                }
            }

            return valueIdentifiers;
        }

        /// <summary>
        /// Presentation-table version of the custom field lookup, keyed by card id and field index.
        /// </summary>
        public static IDictionary<(int CardId, int FieldIndex), string> GetCardCustomFieldValues(this IEFPresentationContext context, IList<int> cardIds)
        {
            var valueIdentifiers = new Dictionary<(int CardId, int FieldIndex), string>();
            if (cardIds.Count > 0)
            {
                var cardCustomFieldQuery = context.GetTable<PCardCustomFieldValue>()
                    .Select(f => new
                    {
                        CardId = f.CardRecordId,
                        f.FieldIndex,
                        f.Value
                    });

                var batchCount = cardIds.Count / BATCH_SIZE + 1;
                for (var i = 0; i < batchCount; i++)
                {
                    var batchids = cardIds.Skip(i * BATCH_SIZE).Take(BATCH_SIZE);
                    cardCustomFieldQuery
                        .Where(c => batchids.Contains(c.CardId))
                        .AddToDictionary(
                            valueIdentifiers,
                            r => (r.CardId, r.FieldIndex),
                            r => r.Value);
                }
            }

            return valueIdentifiers;
        }

        /// <summary>
        /// Returns the value of the first custom list entry whose list index matches. A null card,
        /// no matching entry, or a null value all yield defaultValue.
        /// </summary>
        public static string GetCardCustomListValue(this PFCard card, int index, string defaultValue = null)
        {
            if (card == null)
            {
                return defaultValue;
            }

            // The predicate dereferences CustomListValue.CustomList directly, so both navigations
            // must be loaded for every entry, as GetCardQuery includes them.
            return card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == index)?.CustomListValue?.Value ?? defaultValue;
        }

        /// <summary>
        /// Looks up the custom field by FieldIndex in the loaded collection and falls back to
        /// defaultValue for a null card, no match or a null value.
        /// </summary>
        public static string GetCardCustomFieldValue(this PFCard card, int index, string defaultValue = null)
        {
            if (card == null)
            {
                return defaultValue;
            }

            return card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == index)?.Value ?? defaultValue;
        }

        /// <summary>
        /// The sorted tags are concatenated after defaultValue used as the seed: with seed "X" and
        /// tags "B" and "A" the result is "XAB". With a null seed, C# concatenation treats null as
        /// empty, giving "AB". With no tags, defaultValue itself is returned. The card must not be
        /// null.
        /// </summary>
        public static string GetCardTag(this PFCard card, string defaultValue = null)
        {
            return card.CardTagMapping.Select(x => x.Tag.Tag1).OrderBy(x => x).Aggregate(defaultValue, (a, b) => a + b);
        }

        /// <summary>
        /// Converts the first loaded address with the matching AddressIndex; a null card or no
        /// match yields defaultValue.
        /// </summary>
        public static RptAddresses GetCardAddress(this PFCard card, int index, RptAddresses defaultValue = null)
        {
            if (card == null)
            {
                return defaultValue;
            }
            var address = card.CardAddress.FirstOrDefault(x => x.AddressIndex == index);
            return address?.Address.ToRptAddresses()
                ?? defaultValue;
        }

        /// <summary>
        /// Delegates with both shortening flags false, so results match the full-address
        /// conversion.
        /// </summary>
        public static RptAddresses GetCardAddress(this PCard card, int index, RptAddresses defaultValue = null)
        {
            return card.GetCardAddress(index, false, false, defaultValue);
        }

        /// <summary>
        /// The two flags are passed to ToRptAddresses, which controls the shortened forms; a null
        /// card or no matching address yields defaultValue.
        /// </summary>
        public static RptAddresses GetCardAddress(this PCard card, int index, bool shortStreetAddress, 
            bool shortAddress, RptAddresses defaultValue = null)
        {
            if (card == null)
            {
                return defaultValue;
            }
            var address = card.CardAddress.FirstOrDefault(x => x.AddressIndex == index);
            return address?.Address.ToRptAddresses(shortStreetAddress, shortAddress)
                ?? defaultValue;
        }

        /// <summary>
        /// When no address matches, an empty FrmCardAddress is built from a null PFAddress. The
        /// cast selects the constructor overload taking PFAddress. The card must not be null.
        /// </summary>
        public static FrmCardAddress GetFrmCardAddress(this PFCard card, int index)
        {
            var address = card.CardAddress.FirstOrDefault(x => x.AddressIndex == index);
            return address?.Address.ToFrmCardAddress()
                ?? new FrmCardAddress((PFAddress)null);
        }
        
        /// <summary>
        /// Unlike the PFCard overload, there is no null-card check here, so the card must be
        /// non-null and its custom list values loaded.
        /// </summary>
        public static string GetCardCustomListValue(this PCard card, int index, string defaultValue = null)
        {
            return card.CardCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == index)?.CustomListValue?.Value ?? defaultValue;
        }

        /// <summary>
        /// Returns the first loaded custom field with the matching FieldIndex, or defaultValue; the
        /// card must be non-null.
        /// </summary>
        public static string GetCardCustomFieldValue(this PCard card, int index, string defaultValue = null)
        {
            return card.CardCustomFieldValue.FirstOrDefault(x => x.FieldIndex == index)?.Value ?? defaultValue;
        }

        /// <summary>
        /// Same seeded concatenation as the PFCard version: sorted tag strings appended after
        /// defaultValue.
        /// </summary>
        public static string GetCardTag(this PCard card, string defaultValue = null)
        {
            return card.CardTagMapping.Select(x => x.Tag.Tag1).OrderBy(x => x).Aggregate(defaultValue, (a, b) => a + b);
        }

        /// <summary>
        /// A call with only an index binds to this overload rather than the one with an optional
        /// default, because C# prefers the candidate that needs no default arguments. Callers
        /// therefore get an empty RptAddresses, not null, when nothing matches.
        /// </summary>
        public static RptAddresses GetCardAddress(this PCard card, int index)
        {
            var address = card.CardAddress.FirstOrDefault(x => x.AddressIndex == index);
            return address?.Address.ToRptAddresses()
                ?? new RptAddresses();
        }

        /// <summary>
        /// Builds an unexecuted query of cards narrowed by each filter argument that is set; the
        /// filters are combined with AND. No Include is applied, so callers that use the accessors
        /// above must load the needed collections themselves.
        /// </summary>
        public static IQueryable<PCard> GetCardsWithContext(this IEFPresentationContext dataContext, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifier, int? customList1, int? customList2, int? customList3)
        {
            // Left join of each card to its address with AddressIndex 1; the anonymous key types
            // must have matching member names and types. Cards without that address keep a null
            // cardAddress, so their postal code is read as empty in the filters below.
            var cards =
                dataContext.GetTable<PCard>()
                    .GroupJoin(dataContext.GetTable<PCardAddress>(),
                        card => new { CardId = card.RecordID, AddressIndex = 1 },
                        cardAddressTable => new { CardId = cardAddressTable.CardRecordId, cardAddressTable.AddressIndex },
                        (card, cardAddressTemp) => new { card, cardAddressTemp })
                        .SelectMany(_ => _.cardAddressTemp.DefaultIfEmpty(),
                            (it, cardAddress) => new { it.card, cardAddress });
            // With only a lower bound, the postal code must start with it: "AB" matches "AB12".
            // Cards with no address fail any non-empty prefix.
            if (!string.IsNullOrEmpty(postcodeFrom) && string.IsNullOrEmpty(postcodeTo))
            {
                cards = cards.Where(c => (c.cardAddress.Address.PostalCode ?? string.Empty).StartsWith(postcodeFrom));
            }

            // With only an upper bound, it is also used as a prefix rather than an upper limit.
            if (string.IsNullOrEmpty(postcodeFrom) && !string.IsNullOrEmpty(postcodeTo))
            {
                cards = cards.Where(c => (c.cardAddress.Address.PostalCode ?? string.Empty).StartsWith(postcodeTo));
            }

            if (!string.IsNullOrEmpty(postcodeFrom) && !string.IsNullOrEmpty(postcodeTo))
            {
                // Equal bounds require an exact postal code match, so "AB" no longer matches
                // "AB12".
                if (postcodeTo == postcodeFrom)
                {
                    cards = cards.Where(
                        c => (c.cardAddress.Address.PostalCode ?? string.Empty).Equals(postcodeFrom));
                }
                else
                {
                    // CompareTo is translated to a database string comparison, so ordering follows
                    // the column collation. For bounds "A" and "C", "B7" passes, while "C1" sorts
                    // after "C" under usual collations and is excluded.
                    cards = cards.Where(
                        c =>
                            (c.cardAddress.Address.PostalCode ?? string.Empty).CompareTo(postcodeFrom) >= 0 &&
                            (c.cardAddress.Address.PostalCode ?? string.Empty).CompareTo(postcodeTo) <= 0);
                }
            }

            if (lastContactedBefore != null)
            {
                var contactLogs = dataContext.GetTable<PContactLog>();
                // Keeps cards whose latest contact date is on or before the day before
                // lastContactedBefore. With a time of midnight, a contact later on that previous
                // day is past the threshold and excludes the card.
                var cardIdsBeforeDate = contactLogs
                    .GroupBy(contactTable => contactTable.CardRecordId, contactTable => new { contactTable.ContactDate })
                    .Where(
                        groupDetails =>
                            groupDetails.Max(x => x.ContactDate) <= lastContactedBefore.Value.AddDays(-1))
                    .Select(groupDetails =>
                        new { Id = (int?)groupDetails.Key, LastContactedDate = groupDetails.Max(x => (DateTime?)x.ContactDate) });

                // The inner join drops cards that have no contact log at all, as well as those
                // contacted too recently.
                cards = cards.Join(cardIdsBeforeDate, card => (int?)card.card.RecordID, contactLogMaxContactDate => contactLogMaxContactDate.Id, (card, contactLogMaxContactDate) => card);
            }

            if (recontactedOn != null)
            {
                // Keeps cards with at least one contact log whose next contact date is on or
                // before recontactedOn.
                cards = cards.Where(c => c.card.ContactLog.Any(cl => cl.NextContactDate <= recontactedOn.Value));
            }

            if (!string.IsNullOrEmpty(identifier))
            {
                // Each distinct character of the identifier is treated as a one-character tag
                // name: "ABA" gives "A" and "B".
                var tagNames = identifier.ToCharArray().Distinct().Select(x => x.ToString()).ToList();

                // All matching tags are loaded in one query, so the loop below can look up their
                // record ids without further round trips.
                var pTags = dataContext.GetTable<PTag>()
                    .Where(x => tagNames.Contains(x.Tag1))
                    .ToList();

                // Each tag that is found adds its own Any filter, so a card must carry every found
                // tag. Characters with no matching tag add no filter. The foreach variable is
                // fresh per iteration, so each closure keeps its own pTag.
                foreach (var tag in tagNames)
                {
                    var pTag = pTags.FirstOrDefault(t => t.Tag1 == tag);
                    if (pTag != null)
                        cards = cards.Where(c => c.card.CardTagMapping.Any(ct => ct.TagId == pTag.RecordID));
                }
            }

            // Each custom list argument that is set requires the card to hold that exact custom
            // list value id; all given ids must be present.
            if (customList1 != null)
            {
                cards = cards.Where(c => c.card.CardCustomListValue.Any(ct => ct.CustomListValueId == customList1.Value));
            }

            if (customList2 != null)
            {
                cards = cards.Where(c => c.card.CardCustomListValue.Any(ct => ct.CustomListValueId == customList2.Value));
            }

            if (customList3 != null)
            {
                cards = cards.Where(c => c.card.CardCustomListValue.Any(ct => ct.CustomListValueId == customList3.Value));
            }

            // Drops the joined address and returns only the card entities, still as an unexecuted
            // query.
            return cards.Select(x => x.card);
        }
    }
}
