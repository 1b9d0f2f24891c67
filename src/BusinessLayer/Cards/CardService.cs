/*
 * Reads one card by record id from the flat Card table. For a customer card it runs a second query
 * in the same context to read the customer's on-hold flag and returns a Customer. Every other card
 * type comes back as a plain Card. The context is disposed when the call returns.
 */
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// The application's card service: reads the cards of a company file from its Card records,
    /// a customer with the IsOnHold of its CustomerSellingDetails record.
    /// </summary>
    [RegisterProfiledType(typeof(IIntCardService))]
    public class CardService : PresentationServiceBase, IIntCardService
    {
        public CardService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>The card whose RecordID is the one given; null when none is.</summary>
        public ICard GetItemById(int id)
        {
            using (var context = DataContextFactory.GetEFFlatContext(CompanyFile))
            {
                IQueryable<PFCard> cards = context.GetTable<PFCard>();
                // Only the six columns that Card needs are read, so the whole record is never
                // loaded.
                var card = cards.Where(c => c.RecordID == id)
                    .Select(c => new { c.CardType, c.CardIdentifier, c.IsIndividual, c.Name, c.Name2, c.CompanyName })
                    .FirstOrDefault();
                if (card == null)
                {
                    return null;
                }

                // The stored number is cast straight to CardType. A number outside the enum still
                // casts and is then handled as a non-customer card.
                var type = (CardType)card.CardType;
                if (type != CardType.Customer)
                {
                    return new Card(type, card.CardIdentifier, card.IsIndividual, card.Name, card.Name2, card.CompanyName);
                }

                // The selling details row is matched by CustomerId against the same id that found
                // the card.
                IQueryable<PFCustomerSellingDetails> sellingDetails = context.GetTable<PFCustomerSellingDetails>();
                var details = sellingDetails.Where(s => s.CustomerId == id).Select(s => new { s.IsOnHold }).FirstOrDefault();
                // If no selling details row exists, the result is still a Customer, with
                // SellingDetails null, rather than a plain Card.
                return new Customer(type, card.CardIdentifier, card.IsIndividual, card.Name, card.Name2, card.CompanyName,
                    details == null ? null : new CustomerSellingDetails(details.IsOnHold));
            }
        }
    }
}
