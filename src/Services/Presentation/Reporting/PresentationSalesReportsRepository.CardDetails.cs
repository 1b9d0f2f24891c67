/*
 * Builds a lookup from card record id to card details plus the card's addresses, for just the
 * requested ids. Cards are left-joined to their address rows, so one card yields one flat row per
 * address, or a single row with no address. The ids are sent in batches of up to 1500, and the
 * rows are folded back into one CardInfo per card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Report repository serving the sales reports.
    /// </summary>
    public partial class PresentationSalesReportsRepository
    {
        /// <summary>
        /// An empty id list returns an empty dictionary without touching the database, and ids with
        /// no matching card are simply absent from the result.
        /// </summary>
        private static IDictionary<int, CardInfo> GetCardDetails(IEFFlatPresentationContext context, IList<int> cardIds)
        {
            var result = new Dictionary<int, CardInfo>();

            if (cardIds.Count > 0)
            {
                var cards = context.GetTable<PFCard>();
                var cardAddresses = context.GetTable<PFCardAddress>();

                // GroupJoin followed by SelectMany over DefaultIfEmpty forms a left outer join: a
                // card with three addresses gives three rows, and a card with none gives one row
                // whose address fields are null.
                var query =
                    cards.GroupJoin(cardAddresses, card => card.RecordID, cardadd => cardadd.CardRecordId,
                        (card, address) => new { card, address })
                        .SelectMany(h => h.address.DefaultIfEmpty(),
                            (h, cardadd) => new
                                {
                                    h.card.RecordID,
                                    h.card.CardType,
                                    h.card.CardIdentifier,
                                    h.card.Name,
                                    h.card.Name2,
                                    h.card.CompanyName,
                                    h.card.IsIndividual,
                                    h.card.IsVisible,
                                    h.card.Notes,
                                    h.card.ForeignCurrencyId,
                                    AddressIndex = cardadd != null ? (int?)cardadd.AddressIndex : null,
                                    Address = cardadd != null ? cardadd.Address.ToRptAddresses() : null
                                });

                // This is simplistic way of splitting the query to result up to 1500 elements per IN-clause.
                var numberOfChunks = (cardIds.Count / 1500) + 1;
                // The chunk count is the integer quotient plus one, so 3200 ids give three chunks
                // of 1500, 1500 and 200.
                for (var chunkIndex = 0; chunkIndex < numberOfChunks; chunkIndex++)
                {
                    var batchids = cardIds.Skip(chunkIndex * 1500).Take(1500);
                    // ToList runs this batch's query in full before its rows are merged into the
                    // result.
                    foreach (var c in query.Where(c => batchids.Contains(c.RecordID)).ToList())
                    {
                        CardInfo cp;
                        // Every row of a card repeats the same card fields, so only the first row
                        // builds the CardInfo and later rows only add addresses to it.
                        if (!result.TryGetValue(c.RecordID, out cp))
                        {
                            cp = new CardInfo
                                     {
                                         CardType = c.CardType,
                                         CardIdentifier = c.CardIdentifier,
                                         Name = c.Name,
                                         Name2 = c.Name2,
                                         CompanyName = c.CompanyName,
                                         IsIndividual = c.IsIndividual,
                                         IsVisible = c.IsVisible,
                                         Notes = c.Notes,
                                         ForeignCurrencyId = c.ForeignCurrencyId,
                                         Addresses = new Dictionary<int, RptAddresses>()
                                     };

                            result.Add(c.RecordID, cp);
                        }

                        // A null index marks a card with no address row, which keeps an empty
                        // Addresses dictionary.
                        if (c.AddressIndex.HasValue)
                        {
                            cp.Addresses.Add(c.AddressIndex.Value, c.Address);
                        }
                    }
                }
            }

            return result;
        }
    }
}
