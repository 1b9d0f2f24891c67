/*
 * Exposes card reporting queries for a company file as an endpoint service. Each public method
 * builds a fresh PresentationCardsReportsRepository over CompanyFile, forwards its arguments
 * unchanged and returns the result passed through ToListWithCheck. No state is kept between calls
 * except the company file given to the constructor and two read-only maps from card type to custom
 * list type and custom field type. Only the composite GetCardListSummary overload uses those maps.
 * It pairs the summary records with the custom lists and fields for the requested card type, which
 * it reads through PresentationCommonReportsRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	[EndpointContract(typeof(IPresentationCardsReportsService))]
	[RegisterProfiledType(typeof(IPresentationCardsReportsService), ProductCode.Common, ComplianceRegion.Common)]
	public class PresentationCardsReportsService : IPresentationCardsReportsService
	{
		/// <summary>
		/// Only these four card types have entries, so any other type except None passed to the
		/// composite GetCardListSummary throws KeyNotFoundException from the indexer.
		/// </summary>
		private readonly Dictionary<CardType, CustomListType> _cardCustomListTypeMapping = new Dictionary<CardType, CustomListType>
		{
			{ CardType.Customer, CustomListType.Customer },
			{ CardType.Supplier, CustomListType.Supplier },
			{ CardType.Employee, CustomListType.Employee },
			{ CardType.Job, CustomListType.Job }
		};

		/// <summary>
		/// Has the same keys as the list mapping, so both lookups in the composite summary succeed
		/// or fail for the same card type.
		/// </summary>
		private readonly Dictionary<CardType, CustomFieldType> _cardCustomFieldTypeMapping = new Dictionary<CardType, CustomFieldType>
		{
			{ CardType.Customer, CustomFieldType.Customer },
			{ CardType.Supplier, CustomFieldType.Supplier },
			{ CardType.Employee, CustomFieldType.Employee },
			{ CardType.Job, CustomFieldType.Job }
		};

		public PresentationCardsReportsService(ICompanyFile companyFile)
		{
			CompanyFile = companyFile;
		}

		public IApplication Application
		{
			// Read through CompanyFile on every access rather than stored, so it always reflects
			// the company file's current application.
			get { return CompanyFile.Application; }
		}

		public ICompanyFile CompanyFile { get; private set; }

	    public IEnumerable<IRptCardSummary> GetCardListSummaryByType(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore, CardType cardType) 
	    {
	        // Runs the same query as the three-argument GetCardListSummary, but passes cardType on
	        // as the repository's card type filter instead of null.
	        return new PresentationCardsReportsRepository(CompanyFile).GetCardListSummary(cardIds, recontactBy, lastContactBefore, cardType).ToListWithCheck();
	    }

		public IEnumerable<IRptCardSummary> GetCardListSummary(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore)
		{
			// A null card type leaves the summary unfiltered by card type.
			return new PresentationCardsReportsRepository(CompanyFile).GetCardListSummary(cardIds, recontactBy, lastContactBefore, null).ToListWithCheck();
		}

		/// <summary>
		/// Records are always fetched with a null card type, so type only chooses which custom
		/// lists and fields go with them. For example, Customer looks up CustomListType.Customer
		/// and CustomFieldType.Customer, each wrapped in a one-element array. None skips both
		/// lookups and leaves CustomLists and CustomFields null.
		/// </summary>
		public IRptCardSummaryComposite GetCardListSummary(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore, CardType type)
		{
			// This repository is used only for the custom list and custom field lookups, not for
			// the records.
			var repository = new PresentationCommonReportsRepository(CompanyFile);

			var result = new PresentationDomain.Reporting.Entities.Cards.RptCardSummaryComposite
			{
				Records = new PresentationCardsReportsRepository(CompanyFile).GetCardListSummary(cardIds, recontactBy, lastContactBefore, null).ToListWithCheck(),
				CustomLists = type == CardType.None ? null : repository.GetCustomLists(new[] { _cardCustomListTypeMapping[type] }),
				CustomFields = type == CardType.None ? null : repository.GetCustomFields(new[] { _cardCustomFieldTypeMapping[type] })
			};

			return result;
		}

		public IEnumerable<IRptCardDetail> GetCardListDetail(CardType? cardTypeFilter, IEnumerable<int> cardRecordIdsFilter)
		{
		    // Both filters are forwarded as given, including null.
		    return new PresentationCardsReportsRepository(CompanyFile).GetCardListDetail(cardTypeFilter, cardRecordIdsFilter).ToListWithCheck();
		}

		public IEnumerable<IRptGISCard> GetGISCardList(IEnumerable<int> cardRecordIdsFilter)
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetGISCardList(cardRecordIdsFilter).ToListWithCheck();
		}

		public IEnumerable<IRptCardAddresses> GetCardAddresses() 
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetCardAddresses().ToList().ToListWithCheck();
		}

		public IEnumerable<IRptCardContactLog> GetCardContactLog(DateTime fromDate, DateTime toDate) 
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetCardContactLog(fromDate, toDate).ToListWithCheck();
		}

		public IEnumerable<IRptCardIdentifier> GetCardIdentifiers() 
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetCardIdentifiers().ToListWithCheck();
		}

		public IEnumerable<IRptCardIdentifier> GetCardIdentifiersRpt() 
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetCardIdentifiersRpt().ToListWithCheck();
		}

		public IEnumerable<IRptCardTransactions> GetCardTransactions(DateTime fromDate, DateTime toDate, int? sourceJournalType) 
		{
			// A null sourceJournalType is forwarded as is to the repository.
			return new PresentationCardsReportsRepository(CompanyFile).GetCardTransactions(fromDate, toDate, sourceJournalType).ToListWithCheck();
		}

		public IEnumerable<IRptCardHistory> GetCardHistory(CardType cardType) 
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetCardHistory(cardType).ToListWithCheck();
		}

		public IEnumerable<IRptToDoListOverdueContacts> GetToDoListOverdueContacts(DateTime asOfDate)
		{
			return new PresentationCardsReportsRepository(CompanyFile).GetToDoListOverdueContacts(asOfDate).ToListWithCheck();
		}

		public IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn)
		{
			// Calls the repository overload that takes no card type.
			return new PresentationCardsReportsRepository(CompanyFile).GetReportCardFilters(identifier, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn).ToListWithCheck();		
		}

		public IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, CardType? cardType)
		{
			// Same as the overload above, but also forwards cardType, which may be null.
			return new PresentationCardsReportsRepository(CompanyFile).GetReportCardFilters(identifier, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, cardType).ToListWithCheck();
		}

	}
}
