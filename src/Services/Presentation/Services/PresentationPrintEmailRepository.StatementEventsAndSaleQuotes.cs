/*
 * Builds the queries behind printed customer statements and sale quote lists over the presentation
 * EF context. GetBusinessEventIdsGrouped maps each card to its transfer event IDs.
 * GetPrintStatementSummaryForActivities joins filtered customer cards with their balances and
 * attaches each card's transfer events from the filter's date range. GetQuotes narrows sale quotes
 * by date, card, status and line type.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using VALNEVIK.Huxley.Domain.LLBLGen;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
	using VALNEVIK.Huxley.Presentation.Entities.EF;
	using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
	using VALNEVIK.Huxley.Utilities;
	using Huxley.ServiceModel;
	using VALNEVIK.Huxley.BusinessLayer;
	using VALNEVIK.Huxley.API.Entities;

	public partial class PresentationPrintEmailRepository
	{
		/// <summary>
		/// Only events that have a card are kept, sorted by card and then RecordID before grouping.
		/// When OnlyIncludeInvoicesToStatementDate is false, no date limit applies.
		/// </summary>
		private static IDictionary<int, IList<int>> GetBusinessEventIdsGrouped(
			IStatementSummaryFilter filter, IEFPresentationContext dataContext)
		{
			var businessEvents = dataContext.GetTable<PBaseTransferEvent>().Where(
				businessEvent => businessEvent.CardId != null &&
				(!filter.OnlyIncludeInvoicesToStatementDate ||
				 businessEvent.DateOccurred <= filter.ToDate))
									   .OrderBy(businessEvent => businessEvent.CardId)
									   .ThenBy(businessEvent => businessEvent.RecordID);
			var businessEventIdsGrouped =
				businessEvents.Select(businessEvent => new { ID = businessEvent.RecordID, CardId = businessEvent.CardId.Value })
							  .ToMultiValueDictionary(x => x.CardId, x => x.ID).ToDictionary(p => p.Key, p => (IList<int>)p.Value);
			return businessEventIdsGrouped;
		}
		public IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForActivities
			(IStatementSummaryFilter filter)
		{
			using (var dataContext = this.CreateEFDataContext())
			{
				var cardsFilteredByDate = this.GetCardsUsingFilters(
					dataContext,
					filter.Identifiers,
					string.Empty,
					string.Empty,
					customListValue1: filter.CustomListValue1,
					customListValue2: filter.CustomListValue2,
					customListValue3: filter.CustomListValue3);

				var businessEvents = dataContext.GetTable<PBusinessEvent>().OfType<PBaseTransferEvent>().
					Where(be => be.DateOccurred <= filter.ToDate && be.DateOccurred >= filter.FromDate);
				// The date-filtered event rows are loaded into memory once, so GetBusinessIds
				// reads this list instead of querying per card.
				var businessEventIdsGrouped = businessEvents.Select(be => new
				{
					RecordID = be.RecordID,
					CardId = be.CardId,
				}).ToList();

				// Each call scans the whole list, and the Where is lazy. A card with no events in
				// range gets an empty sequence.
				Func<int, IEnumerable<int>> GetBusinessIds =
					cardId => businessEventIdsGrouped.Where(r => r.CardId == cardId).Select(r => r.RecordID);

				// The join is an inner join, so a card with no balance row is left out. Only
				// customer cards pass, and a non-null filter.CardId narrows the result to that one
				// card.
				var query = cardsFilteredByDate.Join(
					dataContext.GetTable<PCardBalanceAndHistory>(), card => card.RecordID, balance => balance.CardId,
					(card, balance) => new { card, balance }).Where(
					h => h.card.CardType == (int)CardType.Customer && (filter.CardId == null || filter.CardId == h.card.RecordID)).
					Select(h => new PrintStatementsSummary
					{
						Payee = h.card.IsIndividual ? h.card.Name + " " + h.card.Name2 : h.card.CompanyName,
						Balance = h.balance.CurrentBalance,
						Id = h.card.RecordID,
						BusinessEventIds = GetBusinessIds(h.card.RecordID)
					});

				// Zero balances are removed after the projection, so the test runs on the
				// projected Balance.
				if (!filter.IncludeCustomersWith0Balances)
				{
					query = query.Where(s => s.Balance != 0);
				}

				return query.ToList();
			}
		}

		private IQueryable<PSaleQuote> GetQuotes(IEFPresentationContext dataContext, IInvoiceSummaryFilter filter)
		{
			// The status test does not look at the quote: any status other than Approved or Open
			// yields no quotes. StandardCatalogItems needs some line yet no item-type line, and a
			// SaleType outside the four cases matches nothing.
			return dataContext.GetTable<PSaleQuote>().Where(be =>
							(filter.SalesDatedFrom == null || be.DateOccurred >= filter.SalesDatedFrom) &&
							 (filter.SalesDatedTo == null || be.DateOccurred <= filter.SalesDatedTo) &&
							  (filter.CardId == null || be.CardId == filter.CardId) &&
							  (filter.SaleStatus == SaleStatus.Approved || filter.SaleStatus == SaleStatus.Open) &&
							  ((filter.SaleType == SaleType.TimeOnly && be.SaleQuoteLine.OfType<PSaleQuoteTimeBillingLine>().Any()) ||
							  (filter.SaleType == SaleType.StandardCatalogItems
							  && be.SaleQuoteLine.OfType<PSaleQuoteLine>().Any() &&
							  !be.SaleQuoteLine.Any(x => x.Type == PSaleQuoteItemLine.PSaleQuoteItemLine_TypeId)) ||
							  (filter.SaleType == SaleType.ItemsOnly && be.SaleQuoteLine.OfType<PSaleQuoteItemLine>().Any()) ||
							  (filter.SaleType == SaleType.ProfessionalOnly && be.SaleQuoteLine.OfType<PSaleQuoteProfessionalLine>().Any())));
		}
	}
}
