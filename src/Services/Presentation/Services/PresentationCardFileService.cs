/*
 * Serves card (contact) data for presentation and reporting by handing each query to a new
 * PresentationCardFileRepository built on the company file given at construction. Most methods are
 * one-line pass-throughs, and results that are sequences go through ToListWithCheck before they
 * are returned. The two aged-analysis methods are the exception: they gather company preferences,
 * the card and its balance-and-history record from services created through the application, merge
 * them into one result, and take the transactions from the repository. The company file is the
 * only state held, and the methods need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Utilities;
using CardType = VALNEVIK.Huxley.API.Entities.CardType;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Services.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// These attributes register the class as the IPresentationCardFileService implementation for
    /// the Core product and compliance region, and mark that interface as its endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationCardFileService), ProductCode.Core, ComplianceRegion.Core)]
    [EndpointContract(typeof(IPresentationCardFileService))]
    public class PresentationCardFileService : IPresentationCardFileService
    {
        /// <summary>
        /// Application is read through CompanyFile on every access and is not stored separately, so
        /// it always matches the company file.
        /// </summary>
        public IApplication Application => CompanyFile.Application;

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Every repository and service used below is built from this company file; the argument is
        /// not checked here, so a null value only surfaces when a method uses it.
        /// </summary>
        public PresentationCardFileService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Each call creates its own repository instance; none is cached or shared between calls or
        /// threads.
        /// </summary>
        public IEnumerable<IContactLogSummary> GetContactLogSummaryByCard(int cardId) =>
            new PresentationCardFileRepository(CompanyFile).GetContactLogSummaryByCard(cardId).ToListWithCheck();

        public IEnumerable<IRptCardSummary> GetCardSummaries() => new PresentationCardFileRepository(CompanyFile).GetCardSummaries().ToListWithCheck();

        public IEnumerable<IRptCardSummary> GetCardSummaries(CardType cardType) => new PresentationCardFileRepository(CompanyFile).GetCardSummaries(cardType).ToListWithCheck();

        /// <summary>
        /// A null cardType is forwarded unchanged, so what it selects is decided entirely by the
        /// repository.
        /// </summary>
        public IEnumerable<IRptCardSummary> GetSimpleCardSummaries(short? cardType, bool includePhoneNumber) => new PresentationCardFileRepository(CompanyFile).GetSimpleCardSummaries(cardType, includePhoneNumber).ToListWithCheck();

        public IRptCardSummary GetCard(int cardId) => new PresentationCardFileRepository(CompanyFile).GetCard(cardId);

        public ICardPaymentHistory GetCardPaymentHistory(int cardId) => new PresentationCardFileRepository(CompanyFile).GetCardPaymentHistory(cardId);

        public decimal GetSupplierCurrentlyPastDue(int cardId) => new PresentationCardFileRepository(CompanyFile).GetSupplierCurrentlyPastDue(cardId);

        public decimal GetCustomerCurrentlyPastDue(int cardId) => new PresentationCardFileRepository(CompanyFile).GetCustomerCurrentlyPastDue(cardId);

        /// <summary>
        /// The GetCardSummary overloads differ only in which filters are forwarded to the
        /// repository's overload with the same shape.
        /// </summary>
        public IEnumerable<ICardSummary> GetCardSummary(DateTime overdueAsOfDate) => new PresentationCardFileRepository(CompanyFile).GetCardSummary(overdueAsOfDate).ToListWithCheck();

        public IEnumerable<ICardSummary> GetCardSummary() => new PresentationCardFileRepository(CompanyFile).GetCardSummary().ToListWithCheck();

        /// <summary>
        /// Postcode range, contact dates, identifiers and the three custom-list filters are
        /// forwarded as given, including nulls.
        /// </summary>
        public IEnumerable<ICardSummary> GetCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3) => new PresentationCardFileRepository(CompanyFile).GetCardSummary(cardType, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifiers, customList1, customList2, customList3).ToListWithCheck();

        public IEnumerable<ICardSummary> GetCardSummary(short cardType, string name, string name2, string companyName) => new PresentationCardFileRepository(CompanyFile).GetCardSummary(cardType, name, name2, companyName).ToListWithCheck();

        public IEnumerable<IPersonalisedLettersCardSummary> GetPersonalisedLettersCardSummary(short cardType, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifiers, int? customList1, int? customList2, int? customList3) => new PresentationCardFileRepository(CompanyFile).GetPersonalisedLettersCardSummary(cardType, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifiers, customList1, customList2, customList3).ToListWithCheck();

        public ICustomerSellingDetailsSummary GetCustomerSellingDetailsSummary(int customerId) => new PresentationCardFileRepository(CompanyFile).GetCustomerSellingDetailsSummary(customerId);
        
        /// <summary>
        /// The recordIds array is forwarded as is, with no check for null, empty or duplicate ids.
        /// </summary>
        public IEnumerable<IPersonalisedLettersCardMergeSummary> GetPersonalisedLettersCardMergeSummary(int[] recordIds) => new PresentationCardFileRepository(CompanyFile).GetPersonalisedLettersCardMergeSummary(recordIds).ToListWithCheck();

        /// <summary>
        /// addressIndex is not range-checked here; the repository decides what an out-of-range
        /// index returns.
        /// </summary>
        public ICardAddress GetCardAddress(int cardId, int addressIndex) => new PresentationCardFileRepository(CompanyFile).GetCardAddress(cardId, addressIndex);

        public bool IsCardExistByType(short? cardType) => new PresentationCardFileRepository(CompanyFile).IsCardExistByType(cardType);
        public bool IsEmployeeTypeIndividualLabourHireExist() => new PresentationCardFileRepository(CompanyFile).IsEmployeeTypeIndividualLabourHireExist();
        /// <summary>
        /// Builds a receivable ageing view for one customer card: preferences, card and balance
        /// history come from separate services, and the aged transactions come from the repository.
        /// </summary>
        public IAgedReceivableAnalysis GetAgedReceivableAnalysis(int cardId, DateTime asOfDate, bool isUseTransactionTerms)
        {
            // These preferences are later cast to IIntCompanyPreferences for the repository, so
            // the preferences service must return an object of that type.
            var companyPreferences = CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile).GetPreferences();
            var repository = new PresentationCardFileRepository(CompanyFile);
            var card = CompanyFile.Application.CreateService<IIntCardService>(CompanyFile).GetItemById(cardId);
            var balanceAndHistory = CompanyFile.Application.CreateService<ICardBalanceAndHistoryService>(CompanyFile).GetItemByCardId(cardId);

            // The direct cast means cardId must identify a card object that implements ICustomer,
            // or an InvalidCastException is thrown before any result is built.
            var sellingDetails = ((ICustomer)card).SellingDetails;

            // CardName uses "Name, Name2" for individuals, so Name "Smith" and Name2 "Jane" give
            // "Smith, Jane", and CompanyName otherwise; IsOnCreditHold is false when there are no
            // selling details or the card is an Employee, and otherwise follows IsOnHold.
            return new PresentationDomain.PresentationEntities.AgedReceivableAnalysis()
            {
                CardName = card.IsIndividual ? $"{card.Name}, {card.Name2}" : card.CompanyName,
                AverageDaysToPay = balanceAndHistory.AverageDaysToPay,
                CardIdentifier = card.Identifier,
                CurrentBalance = balanceAndHistory.CurrentBalance,
                IsOnCreditHold = sellingDetails != null && (card.Type != VALNEVIK.Huxley.API.Entities.CardType.Employee && sellingDetails.IsOnHold),
                Transactions = repository.GetAgedReceivableTransactions(cardId, asOfDate, isUseTransactionTerms, (IIntCompanyPreferences)companyPreferences)
            };
        }

        /// <summary>
        /// Builds the payable counterpart of the receivable analysis; it sets no credit-hold flag
        /// and does not cast the card to a customer.
        /// </summary>
        public IAgedPayableAnalysis GetAgedPayableAnalysis(int cardId, DateTime asOfDate, bool isUseTransactionTerms)
        {
            var companyPreferences = CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile).GetPreferences();
            var repository = new PresentationCardFileRepository(CompanyFile);
            var card = CompanyFile.Application.CreateService<IIntCardService>(CompanyFile).GetItemById(cardId);
            var balanceAndHistory = CompanyFile.Application.CreateService<ICardBalanceAndHistoryService>(CompanyFile).GetItemByCardId(cardId);

            return new PresentationDomain.PresentationEntities.AgedPayableAnalysis()
            {
                CardName = card.IsIndividual ? $"{card.Name}, {card.Name2}" : card.CompanyName,
                AverageDaysToPay = balanceAndHistory.AverageDaysToPay,
                CardIdentifier = card.Identifier,
                CurrentBalance = balanceAndHistory.CurrentBalance,
                Transactions = repository.GetAgedPayableTransactions(cardId, asOfDate, isUseTransactionTerms, (IIntCompanyPreferences)companyPreferences)
            };
        }

        /// <summary>
        /// The overdue date is forwarded unchanged, and both decimals in the returned pair are
        /// computed by the repository.
        /// </summary>
        public Tuple<decimal, decimal> GetCardBalanceDue(int cardId, DateTime overdueAsOfDate) => new PresentationCardFileRepository(CompanyFile).GetCardBalanceDue(cardId, overdueAsOfDate);
    }
    
}
