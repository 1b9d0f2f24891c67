/*
 * Declares the read calls made against the card file. Each takes nothing, a card record key, or a
 * set of filter values, and returns summaries, a single record or a single amount. Supplier and
 * customer variants sit side by side: past-due amounts, and payable and receivable ageing
 * analysis. The caller picks the variant that matches the card's role. GetCardSummaries and
 * GetCardSummary are overloaded, so the argument list decides which filters apply.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the card file of a company file: cards, their addresses, contact logs, balances and ageing.
    /// </summary>
    public interface IPresentationCardFileService : IService
    {
        IEnumerable<IContactLogSummary> GetContactLogSummaryByCard(int cardId);

        IEnumerable<IRptCardSummary> GetCardSummaries();

        IEnumerable<IRptCardSummary> GetCardSummaries(CardType cardType);

        /// <summary>
        /// cardType is a nullable short here, while GetCardSummaries takes a CardType, so the two
        /// reads take the card type in different forms.
        /// </summary>
        IEnumerable<IRptCardSummary> GetSimpleCardSummaries(short? cardType, bool includePhoneNumber);

        IRptCardSummary GetCard(int cardId);

        ICardPaymentHistory GetCardPaymentHistory(int cardId);

        decimal GetSupplierCurrentlyPastDue(int cardId);

        decimal GetCustomerCurrentlyPastDue(int cardId);

        IEnumerable<ICardSummary> GetCardSummary(DateTime overdueAsOfDate);

        IEnumerable<ICardSummary> GetCardSummary();

        /// <summary>
        /// The postcode range, identifiers and custom list keys are strings or nullable ints, and
        /// the contact dates are nullable. GetPersonalisedLettersCardSummary takes exactly the same
        /// filter list in the same order.
        /// </summary>
        IEnumerable<ICardSummary> GetCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3);

        IEnumerable<ICardSummary> GetCardSummary(short cardType, string name, string name2, string companyName);

        IEnumerable<IPersonalisedLettersCardSummary> GetPersonalisedLettersCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3);

        ICustomerSellingDetailsSummary GetCustomerSellingDetailsSummary(int customerId);

        IEnumerable<IPersonalisedLettersCardMergeSummary> GetPersonalisedLettersCardMergeSummary(int[] recordIds);

        ICardAddress GetCardAddress(int cardId, int addressIndex);

        bool IsCardExistByType(short? cardType);

        bool IsEmployeeTypeIndividualLabourHireExist();

        IAgedReceivableAnalysis GetAgedReceivableAnalysis(int cardId, DateTime asOfDate, bool isUseTransactionTerms);

        IAgedPayableAnalysis GetAgedPayableAnalysis(int cardId, DateTime asOfDate, bool isUseTransactionTerms);

        /// <summary>
        /// Both amounts come back in one Tuple of two decimals. Their meaning and order are set by
        /// the implementation, not by this signature.
        /// </summary>
        Tuple<decimal, decimal> GetCardBalanceDue(int cardId, DateTime overdueAsOfDate);
    }
}
