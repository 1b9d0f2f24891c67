/*
 * Declares the report reads over cards. Most return a sequence of report rows for the whole
 * company file or a filtered subset. Filters come as collections of card record keys, nullable
 * contact dates and a CardType. The CardType is sometimes nullable, so one call can narrow by
 * several things at once. GetCardListSummary and GetReportCardFilters are overloaded on whether a
 * card type is passed.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the card reports of a company file: card lists and details, addresses, contact logs, identifiers, transactions and history.
    /// </summary>
    public interface IPresentationCardsReportsService : IService
    {
        IEnumerable<IRptCardSummary> GetCardListSummaryByType(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore, CardType cardType);

        IEnumerable<IRptCardSummary> GetCardListSummary(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore);

        /// <summary>
        /// Adding a non-nullable CardType to this overload changes the result from a row sequence
        /// to one IRptCardSummaryComposite.
        /// </summary>
        IRptCardSummaryComposite GetCardListSummary(IEnumerable<int> cardIds, DateTime? recontactBy, DateTime? lastContactBefore, CardType type);

        /// <summary>
        /// Here the card type filter comes first and is nullable, and the key filter comes second,
        /// the reverse of the list summaries.
        /// </summary>
        IEnumerable<IRptCardDetail> GetCardListDetail(CardType? cardTypeFilter, IEnumerable<int> cardRecordIdsFilter);

        IEnumerable<IRptGISCard> GetGISCardList(IEnumerable<int> cardRecordIdsFilter);

        IEnumerable<IRptCardAddresses> GetCardAddresses();

        IEnumerable<IRptCardContactLog> GetCardContactLog(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptCardIdentifier> GetCardIdentifiers();

        IEnumerable<IRptCardIdentifier> GetCardIdentifiersRpt();

        /// <summary>
        /// sourceJournalType is a nullable int, so the journal filter is optional while the date
        /// range is not.
        /// </summary>
        IEnumerable<IRptCardTransactions> GetCardTransactions(DateTime fromDate, DateTime toDate, int? sourceJournalType);

        IEnumerable<IRptCardHistory> GetCardHistory(CardType cardType);

        IEnumerable<IRptToDoListOverdueContacts> GetToDoListOverdueContacts(DateTime asOfDate);

        IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn);

        IEnumerable<IRptCardSummary> GetReportCardFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, CardType? cardType);
    }
}
