/*
 * Builds one export detail per card from the caller's data context, which is left open. Cards are
 * left-joined to their address with index 1 in one query, and custom list values come from a
 * second query grouped by card in memory. A loop then fills the card type, the three custom list
 * fields and the tags on each detail.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// Every card in identifier order, with its first address (empty fields where it has none),
        /// its custom list values (by the list's index) and its tags (an empty list where it has
        /// none). The card type is written as the stored number.
        /// </summary>
        public IEnumerable<ICardDetail> GetCards(IEFPresentationContext dataContext)
        {
            var tags = GetTags(dataContext);
            IQueryable<PCard> cards = dataContext.GetTable<PCard>();
            IQueryable<PCardAddress> addresses = dataContext.GetTable<PCardAddress>().Where(a => a.AddressIndex == 1);
            // Cards without an index-1 address still come through, and the null address fields
            // turn into empty strings. A card with two such addresses gives two rows. RecordID
            // orders cards that share an identifier.
            var rows = (from c in cards
                        join a in addresses on c.RecordID equals a.CardRecordId into ca
                        from a in ca.DefaultIfEmpty()
                        orderby c.CardIdentifier, c.RecordID
                        select new
                        {
                            c.RecordID,
                            c.CardType,
                            Detail = new CardDetail
                            {
                                CardIdentifier = c.CardIdentifier,
                                LastName = c.IsIndividual ? c.Name : c.CompanyName,
                                FirstName = c.Name2,
                                IsIndividual = c.IsIndividual ? "Y" : "N",
                                IsInactive = c.IsVisible ? "N" : "Y",
                                Address1Street = a.Address.Street ?? string.Empty,
                                Address1City = a.Address.City ?? string.Empty,
                                Address1Postcode = a.Address.PostalCode ?? string.Empty,
                                Address1Email = a.Address.Email ?? string.Empty,
                                Notes = c.Notes
                            }
                        }).ToList();

            IQueryable<PCardCustomListValue> listValues = dataContext.GetTable<PCardCustomListValue>();
            // One query loads every card's values. ToLookup then yields an empty group for a card
            // with none rather than throwing.
            var customLists = listValues
                .Select(v => new { v.CardRecordId, v.CustomListValue.CustomList.ListIndex, v.CustomListValue.Value })
                .ToList()
                .ToLookup(v => v.CardRecordId);

            foreach (var row in rows)
            {
                var values = customLists[row.RecordID].ToList();
                // CardType is turned into its number's text here, after the query has run.
                row.Detail.CardType = row.CardType.ToString();
                // ListIndex 0, 1 and 2 fill fields 1 to 3, so a value with ListIndex 1 lands in
                // CustomList2. A missing index leaves null, any other index is ignored, and where
                // two values share an index the first one wins.
                row.Detail.CustomList1 = values.FirstOrDefault(v => v.ListIndex == 0)?.Value;
                row.Detail.CustomList2 = values.FirstOrDefault(v => v.ListIndex == 1)?.Value;
                row.Detail.CustomList3 = values.FirstOrDefault(v => v.ListIndex == 2)?.Value;
                List<string> cardTags;
                // Untagged cards get a fresh empty list here.
                row.Detail.TagsList = tags.TryGetValue(row.RecordID, out cardTags) ? cardTags : new List<string>();
            }

            return rows.Select(r => r.Detail).Cast<ICardDetail>().ToList();
        }
    }
}
