/*
 * Reads card data for one company file through an Entity Framework context and turns it into
 * summary and report objects: card lists, contact logs, addresses, selling details, payment
 * history and amounts past due. Each internal or public method opens its own context with
 * CreateEFDataContext, runs its query and materialises the rows before the using block disposes
 * the context. The private helpers that take a context instead leave its lifetime to the caller,
 * so one context can serve several lookups. The past-due queries pass each transaction's terms
 * through DueDate and keep only transactions due before today. The aged-transaction methods build
 * LLBLGen predicates and pass them to GetAgedTransactions.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.BusinessLayer.ValueObjects;
    using VALNEVIK.Huxley.Domain.Enums;
    using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
    using VALNEVIK.Huxley.Presentation.Core;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Linq;
    using SD.LLBLGen.Pro.ORMSupportClasses;

    public partial class PresentationCardFileRepository
    {
        /// <summary>
        /// Batch size for card-id lists sent to the database in one Contains filter by
        /// GetCardCustomListValues.
        /// </summary>
        private const int DefaultBatchNumber = 2000;

        /// <summary>
        /// Only the company file is stored; no context is kept open between calls.
        /// </summary>
        internal PresentationCardFileRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Each call returns a new context that the caller must dispose, which every method here
        /// does with a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        internal IEnumerable<IContactLogSummary> GetContactLogSummaryByCard(int cardId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The query is only composed here; nothing runs until ToList below.
                var e = dataContext.GetTable<PContactLog>()
                    .Where(log => log.CardRecordId == cardId)
                    .Select(log => new ContactLogSummary
                    {
                        CardId = log.CardRecordId,
                        ContactDate = log.ContactDate,
                        ContactName = log.ContactName,
                        ElapseTime = log.ElapseTime,
                        Id = log.RecordID,
                        NextContactDate = log.NextContactDate,
                        Notes = log.Notes
                    });

                // ToList runs the query while the context is still open; returning the deferred
                // query would leave it to be enumerated after the context is disposed. A card with
                // no logs gives an empty list.
                return e.ToList();
            }
        }

        internal IEnumerable<IRptCardSummary> GetCardSummaries()
        {
            using (var dl = CreateEFDataContext())
            {
                // The address and contact-log ids come from the nested Selects in the projection;
                // EF Core ignores Include when the result is a projection rather than an entity.
                return dl.GetTable<PCard>()
                    .Include(x => x.CardAddress)
                    .Include(x => x.ContactLog)
                    .Select(card => new RptCardSummary
                    {
                        Id = card.RecordID,
                        Identifier = card.CardIdentifier,
                        IsIndividual = card.IsIndividual,
                        IsVisible = card.IsVisible,
                        Name = card.Name,
                        Name2 = card.Name2,
                        CompanyName = card.CompanyName,
                        Notes = card.Notes,
                        Type = (CardType)card.CardType,

                        // NOTE: Please follow the ordering that is specified on SP GetCardSummary for Transact.
                        Addresses = card.CardAddress.OrderBy(o => o.RecordID).Select(a => a.RecordID).ToList(),
                        ContactLogs = card.ContactLog.OrderBy(o => o.RecordID).Select(cl => cl.RecordID).ToList()
                    }).ToList();
            }
        }

        /// <summary>
        /// A null cardType asks whether any card exists at all; a value asks whether a card of that
        /// type exists.
        /// </summary>
        internal bool IsCardExistByType(short? cardType)
        {
            using (var dataContext = CreateEFDataContext())
            {
                if (cardType != null)
                {
                    return dataContext.GetTable<PCard>().Any(x => x.CardType == cardType.Value);
                }

                return dataContext.GetTable<PCard>().Any();
            }
        }

        internal bool IsEmployeeTypeIndividualLabourHireExist()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // True when at least one payroll detail row has either the IndividualLabourHire or
                // the Contractor employment basis, not only the first.
                return dataContext.GetTable<PEmployeePayrollDetails>()
                    .Any(x => x.EmploymentBasis == (short)EmploymentBasis.IndividualLabourHire ||
                              x.EmploymentBasis == (short)EmploymentBasis.Contractor);
            }
        }

        internal IEnumerable<IRptCardSummary> GetCardSummaries(CardType cardType)
        {
            // Cast outside the query: EF Core 3.1 would pass the enum itself for the short column.
            var cardTypeValue = (short)cardType;
            using (var dataContext = CreateEFDataContext())
            {
                // Same shape as the parameterless GetCardSummaries, but filtered to one type, and
                // the nested id lists are not ordered, so their order is left to the database.
                return dataContext.GetTable<PCard>()
                    .Include(x => x.CardAddress)
                    .Include(x => x.ContactLog)
                    .Where(card => card.CardType == cardTypeValue)
                    .Select(card => new RptCardSummary
                    {
                        Id = card.RecordID,
                        Identifier = card.CardIdentifier,
                        IsIndividual = card.IsIndividual,
                        IsVisible = card.IsVisible,
                        Name = card.Name,
                        Name2 = card.Name2,
                        CompanyName = card.CompanyName,
                        Notes = card.Notes,
                        Type = (CardType)card.CardType,
                        Addresses = card.CardAddress.Select(a => a.RecordID).ToList(),
                        ContactLogs = card.ContactLog.Select(cl => cl.RecordID).ToList()
                    }).ToList();
            }
        }

        internal IEnumerable<IRptCardSummary> GetSimpleCardSummaries(short? cardType, bool includePhoneNumber)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Left join so that cards with no address at index 1 are still returned, with a
                // null address; index 1 is fixed both in the pre-filter and in the join key.
                var result = (from card in dataContext.GetTable<PCard>()
                              join cardAddress in dataContext.GetTable<PCardAddress>().Where(x => x.AddressIndex == 1) on new { CardId = card.RecordID, AddressIndex = 1 }
                              equals new { CardId = cardAddress.CardRecordId, AddressIndex = cardAddress.AddressIndex }
                              into cardAddressTemp
                              from cardAddress in cardAddressTemp.DefaultIfEmpty()
                              select new
                              {
                                  // The phone is projected only when includePhoneNumber is true;
                                  // otherwise every row gets an empty string.
                                  RecordID = card.RecordID,
                                  CardIdentifier = card.CardIdentifier,
                                  IsIndividual = card.IsIndividual,
                                  IsVisible = card.IsVisible,
                                  Name = card.Name,
                                  Name2 = card.Name2,
                                  CompanyName = card.CompanyName,
                                  Notes = card.Notes,
                                  CardType = card.CardType,
                                  PhoneNum = includePhoneNumber ? cardAddress.Address.Phone01 : string.Empty
                              });

                // The type filter is added after the projection but still composes into the same
                // database query.
                if (cardType != null)
                {
                    result = result.Where(c => c.CardType == cardType.Value);
                }

                // Status repeats IsVisible; the address and contact-log id lists are not filled by
                // this method.
                return
                    result.Select(
                        card => new RptCardSummary
                        {
                            Id = card.RecordID,
                            Identifier = card.CardIdentifier,
                            IsIndividual = card.IsIndividual,
                            IsVisible = card.IsVisible,
                            Name = card.Name,
                            Name2 = card.Name2,
                            CompanyName = card.CompanyName,
                            Notes = card.Notes,
                            Type = (CardType)card.CardType,
                            Status = card.IsVisible,
                            Phone = card.PhoneNum
                        }).ToList();
            }
        }

        /// <summary>
        /// Returns null when no card has this id; AsEnumerable makes FirstOrDefault run over the
        /// materialised projection rather than in SQL.
        /// </summary>
        internal IRptCardSummary GetCard(int cardId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return dataContext.GetTable<PCard>()
                    .Include(x => x.CardAddress)
                    .Include(x => x.ContactLog)
                    .Where(card => card.RecordID == cardId)
                    .Select(card => new RptCardSummary
                    {
                        Id = card.RecordID,
                        Identifier = card.CardIdentifier,
                        IsIndividual = card.IsIndividual,
                        IsVisible = card.IsVisible,
                        Name = card.Name,
                        Name2 = card.Name2,
                        CompanyName = card.CompanyName,
                        Notes = card.Notes,
                        Type = (CardType)card.CardType,
                        Addresses = card.CardAddress.Select(a => a.RecordID).ToList(),
                        ContactLogs = card.ContactLog.Select(cl => cl.RecordID).ToList()
                    }).AsEnumerable().FirstOrDefault();
            }
        }

        /// <summary>
        /// Inner join: a card without a balance-and-history row yields no result and falls into the
        /// zero-filled branch below.
        /// </summary>
        internal ICardPaymentHistory GetCardPaymentHistory(int cardId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var results = (from card in dataContext.GetTable<PCard>()
                               join cardBalance in dataContext.GetTable<PCardBalanceAndHistory>()
                                   on card.RecordID equals cardBalance.CardId
                               where card.RecordID == cardId
                               select new CardPaymentHistory
                               {
                                   Id = card.RecordID,
                                   CardId = cardBalance.CardId,
                                   ForeignCurrencyId = card.ForeignCurrencyId,
                                   LastTransactionDate = cardBalance.HistoryLastTransaction,
                                   LastPaymentDate = cardBalance.HistoryLastPayment,
                                   TotalDaysToPay = cardBalance.HistoryTotalDaysToPay,
                                   TotalNumberPaid = cardBalance.HistoryTotalNumberPaid,
                                   HighestTransactionAmount = (decimal?)cardBalance.HistoryHighestTransactionAmount,
                                   HighestTransactionAmountForeign = (decimal?)cardBalance.HistoryHighestTransactionAmountForeign,
                                   HighestBalance = (decimal?)cardBalance.HistoryHighestBalance,
                                   HighestBalanceForeign = (decimal?)cardBalance.HistoryHighestBalanceForeign,
                                   CurrentBalance = (decimal?)cardBalance.CurrentBalance,
                                   CurrentBalanceForeign = (decimal?)cardBalance.CurrentBalanceForeign
                               }).FirstOrDefault();

                // AverageDaysToPay is only set when at least one payment was counted, so a zero
                // count never divides by zero and the property keeps its default.
                if (results != null)
                {
                    if (results.TotalNumberPaid > 0)
                    {
                        // Casting the divisor to decimal avoids integer division. For example, 45
                        // days over 2 payments gives 22.5, which rounds away from zero to 23;
                        // integer division would give 22.
                        var result = Math.Round(results.TotalDaysToPay / (decimal)results.TotalNumberPaid, 0, MidpointRounding.AwayFromZero);
                        results.AverageDaysToPay = Convert.ToInt32(result);
                    }
                }
                else
                {
                    // A card with no history row gets a zeroed object rather than null, so callers
                    // can read the fields without a null check.
                    results = new CardPaymentHistory
                    {
                        Id = 0,
                        CardId = 0,
                        LastTransactionDate = null,
                        LastPaymentDate = null,
                        TotalDaysToPay = 0,
                        TotalNumberPaid = 0,
                        HighestTransactionAmount = 0,
                        HighestTransactionAmountForeign = 0,
                        HighestBalance = 0,
                        HighestBalanceForeign = 0,
                        CurrentBalance = 0,
                        CurrentBalanceForeign = 0
                    };
                }

                return (CardPaymentHistory)results;
            }
        }

        /// <summary>
        /// Forwards the filters to the context's query; the IQueryable returned depends on that
        /// context and must be enumerated before the caller disposes it.
        /// </summary>
        private IQueryable<PCard> GetCardsWithContext(IEFPresentationContext dataContext, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, string identifier, int? customList1, int? customList2, int? customList3)
        {
            return dataContext.GetCardsWithContext(postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifier, customList1, customList2, customList3);
        }

        /// <summary>
        /// Open purchases are those whose amount plus tax, less the amount applied, is nonzero.
        /// Both the sign of the balance and the direction of the transaction carry through to the
        /// sum.
        /// </summary>
        internal decimal GetSupplierCurrentlyPastDue(int cardId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var query = from purchase in dataContext.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>()
                            where ((purchase.CachedAmount + purchase.CachedTaxAmount) - purchase.AppliedAmount) != 0 &&
                                  purchase.CardId == (int?)cardId
                            select purchase;

                // DueDate is a C# method, so it runs on each row after the rows come back, in the
                // final projection of the query.
                var result = (from purchase in query
                              select new OpenPurchaseList
                              {
                                  DueDate = DueDate(
                                     (TermsPaymentType)((PTerm)purchase.Term).PaymentType,
                                     ((PTerm)purchase.Term).NumberOfDaysForBalanceDue,
                                     purchase.DateOccurred),
                                  BalanceDue = (purchase.CachedAmount + purchase.CachedTaxAmount) - purchase.AppliedAmount
                              }).ToList();

                // Only purchases whose due date is strictly before today count; with none, Sum
                // returns 0.
                return result.Where(p => p.DueDate < DateUtility.TodayForServices()).Sum(p => p.BalanceDue);
            }
        }

        /// <summary>
        /// Batch form of the single-card version above: same filter and due-date rule, summed per
        /// card. The caller owns the context.
        /// </summary>
        private IDictionary<int, decimal> GetSupplierCurrentlyPastDue(IEFPresentationContext dataContext, int[] cardIds)
        {
            var query = from purchase in dataContext.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>()
                        where ((purchase.CachedAmount + purchase.CachedTaxAmount) - purchase.AppliedAmount) != 0 &&
                              ((IEnumerable<int>)cardIds).Contains((int)purchase.CardId)
                        select purchase;

            var result = (from purchase in query
                          select new
                          {
                              CardId = purchase.CardId.Value,
                              DueDate = DueDate(
                                 (TermsPaymentType)((PTerm)purchase.Term).PaymentType,
                                 ((PTerm)purchase.Term).NumberOfDaysForBalanceDue,
                                 purchase.DateOccurred),
                              BalanceDue = (purchase.CachedAmount + purchase.CachedTaxAmount) - purchase.AppliedAmount
                          }).ToList();

            // Cards with nothing past due get no key, so callers must treat a missing key as zero.
            return (from r in result
                    where r.DueDate < DateUtility.TodayForServices()
                    group r by r.CardId
                        into g
                        select new { CardId = g.Key, BalanceDue = g.Sum(x => x.BalanceDue) })
                .ToDictionary(x => x.CardId, x => x.BalanceDue);
        }

        /// <summary>
        /// A sale is open when less has been applied than its amount, or when its amount is
        /// negative. Sales without terms are skipped, because DueDate needs the term's payment type
        /// and day count.
        /// </summary>
        internal decimal GetCustomerCurrentlyPastDue(int cardId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var query = from saleEvent in dataContext.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                            where (saleEvent.CachedAmount > saleEvent.AppliedAmount || saleEvent.CachedAmount < 0)
                            && saleEvent.CardId == (int?)cardId && saleEvent.Term != null
                            select saleEvent;

                var result = (from saleEvent in query
                              select new OpenPurchaseList
                              {
                                  DueDate = DueDate(
                                     (TermsPaymentType)((PTerm)saleEvent.Term).PaymentType,
                                     ((PTerm)saleEvent.Term).NumberOfDaysForBalanceDue,
                                     saleEvent.DateOccurred),
                                  BalanceDue = ((saleEvent.CachedAmount + saleEvent.CachedTaxAmount) - saleEvent.AppliedAmount)
                              }).ToList();

                // The balance includes tax even though the open test above compares only
                // CachedAmount with AppliedAmount.
                return result.Where(s => s.DueDate < DateUtility.TodayForServices()).Sum(s => s.BalanceDue);
            }
        }

        /// <summary>
        /// Batch form of GetCustomerCurrentlyPastDue for several cards on a caller-owned context;
        /// cards with nothing past due are absent from the dictionary.
        /// </summary>
        private IDictionary<int, decimal> GetCustomerCurrentlyPastDue(IEFPresentationContext dataContext, int[] cardIds)
        {
            var query = from saleEvent in dataContext.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                        where (saleEvent.CachedAmount > saleEvent.AppliedAmount || saleEvent.CachedAmount < 0)
                            && ((IEnumerable<int>)cardIds).Contains((int)saleEvent.CardId) && saleEvent.Term != null
                        select saleEvent;

            var result = (from saleEvent in query
                          select new
                          {
                              CardId = saleEvent.CardId.Value,
                              DueDate = DueDate(
                                 (TermsPaymentType)((PTerm)saleEvent.Term).PaymentType,
                                 ((PTerm)saleEvent.Term).NumberOfDaysForBalanceDue,
                                 saleEvent.DateOccurred),
                              BalanceDue = ((saleEvent.CachedAmount + saleEvent.CachedTaxAmount) - saleEvent.AppliedAmount)
                          }).ToList();

            return (from r in result
                    where r.DueDate < DateUtility.TodayForServices()
                    group r by r.CardId
                        into g
                        select new { CardId = g.Key, BalanceDue = g.Sum(x => x.BalanceDue) })
                .ToDictionary(x => x.CardId, x => x.BalanceDue);
        }

        /// <summary>
        /// Loads open transactions for just this card and returns a pair of local and foreign
        /// amounts overdue as of the given date; (0, 0) when the card has no entry.
        /// </summary>
        internal Tuple<decimal, decimal> GetCardBalanceDue(int cardId, DateTime overdueAsOfDate)
        {
            IDictionary<int, List<CardTransaction>> result = GetCardsBalanceDue(BusinessEventFields.CardId == cardId);
            return result.ContainsKey(cardId) ? SumOverdue(result[cardId], overdueAsOfDate) : new Tuple<decimal, decimal>(decimal.Zero, decimal.Zero);
        }

        private Tuple<decimal, decimal> SumOverdue(IEnumerable<CardTransaction> transactions, DateTime overdueAsOfDate)
        {
            // TimeSpan.Days truncates toward zero, so a transaction is kept only when its due date
            // is at least one whole day before overdueAsOfDate. A due date 12 hours earlier gives
            // Days 0 and is left out.
            CardTransaction[] notYetDueBalanceDue = transactions.Where(c => (c.Term.GetDueDate(c.DateOccurred) - overdueAsOfDate).Days < 0).ToArray();

            // Item1 is the local-currency total and Item2 the foreign-currency total of the kept
            // transactions.
            return new Tuple<decimal, decimal>(
                notYetDueBalanceDue.Sum(o => o.BalanceDue),
                notYetDueBalanceDue.Sum(o => o.BalanceDueForeign));
        }

        /// <summary>
        /// One open transaction as SumOverdue needs it: the date used with the terms to find the
        /// due date, and the remaining balance in local and foreign currency.
        /// </summary>
        private class CardTransaction
        {
            public DateTime DateOccurred { get; set; }
            public TermVO Term { get; set; }
            public decimal BalanceDue { get; set; }
            public decimal BalanceDueForeign { get; set; }
        }

        /// <summary>
        /// Maps (card id, custom list index) to the chosen list value id for the given cards; an
        /// empty card list skips the database entirely.
        /// </summary>
        private static IDictionary<ValueTuple<int, int>, int?> GetCardCustomListValues(IEFPresentationContext context, IList<int> cardIds)
        {
            var result = new Dictionary<ValueTuple<int, int>, int?>();
            if (cardIds.Count > 0)
            {
                var query = context.GetTable<PCardCustomListValue>()
                    .Select(c => new
                    {
                        CardId      = c.CardRecordId,
                        ListIndex   = c.CustomListValue.CustomList.ListIndex,
                        Value       = c.CustomListValueId
                    });

                // Ids are sent in slices of DefaultBatchNumber so that each Contains filter stays
                // bounded. For example, 4,500 ids give 4500 / 2000 + 1 = 3 rounds of 2,000, 2,000
                // and 500 ids.
                int queryTimes = (cardIds.Count / DefaultBatchNumber) + 1;
                for (int i = 0; i < queryTimes; i++)
                {
                    var batchids = cardIds.Skip(i * DefaultBatchNumber).Take(DefaultBatchNumber);
                    // Each slice runs its own query, and the rows are added into the same result
                    // dictionary.
                    query.Where(c => batchids.Contains(c.CardId))
                        .AddToDictionary(result, r => new ValueTuple<int, int>(r.CardId, r.ListIndex), r => (int?)r.Value);
                }           
            }

            return result;
        }

        internal IEnumerable<ICardSummary> GetCardSummary(short cardType, string name, string name2, string companyName)
        {
            // A nonzero cardType is shifted by 14 before filtering, so an input of 1 matches
            // stored type 15. Zero means no type filter.
            if (cardType != 0)
            {
                cardType += 14;
            }

            using (var dataContext = CreateEFDataContext())
            {
                var cardTable = dataContext.GetTable<PCard>();
                // Each filter is ANDed onto an always-true predicate only when its argument is
                // non-empty, so passing no arguments returns every card.
                var whereCondition = PredicateBuilder.True<PCard>();
                if (!string.IsNullOrEmpty(name))
                {
                    whereCondition = whereCondition.And(c => c.Name == name);
                }

                if (!string.IsNullOrEmpty(name2))
                {
                    whereCondition = whereCondition.And(c => c.Name2 == name2);
                }

                if (!string.IsNullOrEmpty(companyName))
                {
                    whereCondition = whereCondition.And(c => c.CompanyName == companyName);
                }

                if (cardType != 0)
                {
                    whereCondition = whereCondition.And(c => c.CardType == (short)cardType);
                }

                // ToList loads the filtered cards first, so the joins below run in memory. The
                // currency and balance tables are each read in full, and the null-conditional
                // operators are allowed because this is no longer a translated query.
                var cards = (from card in cardTable.Where(whereCondition).ToList()

                             join currencyTable in dataContext.GetTable<PCurrency>()
                               on card.ForeignCurrencyId equals currencyTable.RecordID into currencyTemp
                             from currency in currencyTemp.DefaultIfEmpty()

                             join cardBalance in dataContext.GetTable<PCardBalanceAndHistory>()
                               on card.RecordID equals cardBalance.CardId into cardBalanceTemp
                             from cardBalance in cardBalanceTemp.DefaultIfEmpty()
                             select new CardSummary
                             {
                                 // CardName for an individual is "Name, Name2", or just Name when
                                 // Name2 is empty. For example, "Smith" and "Jo" give "Smith, Jo".
                                 // Other cards use CompanyName.
                                 Uid = card.UID,
                                 Id = card.RecordID,
                                 CardID = card.CardIdentifier,
                                 CardName = card.IsIndividual ? string.IsNullOrEmpty(card.Name2) ? card.Name : card.Name + ", " + card.Name2 : card.CompanyName,
                                 CurrencyCode = currency?.Code,
                                 IsInactive = !card.IsVisible,
                                 CurrentBalance = cardBalance?.CurrentBalance,
                                 Type = (CardType)card.CardType
                             }).ToList();

                // The result is sorted by the composed display name and returned read-only.
                return cards.OrderBy(x => x.CardName).ToList().AsReadOnly();
            }
        }
        /// <summary>
        /// Returns null when the customer has no selling-details row. The term fields are read
        /// through the Term navigation in the same query.
        /// </summary>
        public ICustomerSellingDetailsSummary GetCustomerSellingDetailsSummary(int customerId)
        {
            using (IEFPresentationContext dataContext = CreateEFDataContext())
            {

                return dataContext.GetTable<PCustomerSellingDetails>()
                    .Where(sd => sd.CustomerId == customerId)
                    .Select(sd => new CustomerSellingDetailsSummary
                    {
                        BillingRate = sd.BillingRate,
                        ChargeForLatePayment = sd.Term.ChargeForLatePayment,
                        CreditLimit = sd.CreditLimit,
                        DiscountForEarlyPayment = sd.Term.DiscountForEarlyPayment,
                        FreightTaxCodeId = sd.FreightTaxCodeId,
                        IncomeAccountId = sd.IncomeAccountId,
                        InvoiceDelivery = (DocumentAction)sd.InvoiceDeliveryType,
                        InvoiceLayout = (InvoiceLayoutType)sd.InvoiceLayoutType,
                        IsOnHold = sd.IsOnHold,
                        Memo = sd.Memo,
                        NumberOfDaysForBalanceDue = sd.Term.NumberOfDaysForBalanceDue,
                        NumberOfDaysForDiscount = sd.Term.NumberOfDaysForDiscount,
                        PaymentType = (TermsPaymentType)sd.Term.PaymentType,
                        PriceLevelId = sd.PriceLevelId,
                        SaleCommentId = sd.CommentId,
                        SalesPersonId = sd.SalesPersonId,
                        ShippingMethodId = sd.ShippingMethodId,
                        TaxCodeId = sd.TaxCodeId,
                        TaxIdNumber = sd.TaxIdNumber,
                        UseCustomerTaxCode = sd.UseCustomerTaxCode
                    }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Looks up the address a card holds at the given index; null when there is none.
        /// </summary>
        internal ICardAddress GetCardAddress(int cardId, int addressIndex)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var cardAddressTable = dataContext.GetTable<PCardAddress>();
                var addressTable = dataContext.GetTable<PAddress>();

                // The join keeps only card-address rows whose address record exists. The fields
                // themselves are read through the Address navigation.
                var prevResult = cardAddressTable.Join(
                    addressTable, 
                    cardAddress => cardAddress.AddressRecordId, 
                    address => address.RecordID, 
                    (cardAddress, address) => new { cardAddress, address })
                    .Where(h => h.cardAddress.AddressIndex == addressIndex && h.cardAddress.CardRecordId == cardId)
                    .Select(h => new CardAddress()
                    {
                        Street = h.cardAddress.Address.Street,
                        City = h.cardAddress.Address.City,
                        State = h.cardAddress.Address.State,
                        PostalCode = h.cardAddress.Address.PostalCode,
                        Country = h.cardAddress.Address.Country,
                        Phone01 = h.cardAddress.Address.Phone01,
                        Phone02 = h.cardAddress.Address.Phone02,
                        Phone03 = h.cardAddress.Address.Phone03,
                        Fax = h.cardAddress.Address.Fax,
                        Email = h.cardAddress.Address.Email,
                        WebAddress = h.cardAddress.Address.WebAddress,
                        Salutation = h.cardAddress.Address.Salutation,
                        ContactName = h.cardAddress.Address.ContactName
                    });

                return prevResult.FirstOrDefault();
            }
        }

        /// <summary>
        /// Turns a payment-terms type and day count into a due date. The examples below take
        /// occuredMonthEndDate as the last day of dateOccurred's month. Unknown types fall through
        /// and return dateOccurred unchanged.
        /// </summary>
        private static DateTime DueDate(TermsPaymentType type, int numberOfDays, DateTime dateOccurred)
        {
            // AddMonths clamps to a valid day, so 31 Jan gives a February date, and
            // plusOneDaysInMonth is then February's length.
            var plusOneMonth = dateOccurred.AddMonths(1);
            var occuredMonthEndDate = DateUtility.GetLastDayOfThisMonth(dateOccurred);

            int currentDaysInMonth = DateTime.DaysInMonth(dateOccurred.Year, dateOccurred.Month);
            int plusOneDaysInMonth = DateTime.DaysInMonth(plusOneMonth.Year, plusOneMonth.Month);

            int days = numberOfDays;

            if (type == TermsPaymentType.Days)
            {
                // Plain net days: 10 Jan with 30 days gives 9 Feb.
                return dateOccurred.AddDays(days);
            }
            if (type == TermsPaymentType.DayOfMonthAfterInvoice)
            {
                // Zero means the end of the invoice month.
                if (days == 0)
                    return occuredMonthEndDate;
                // A day already passed this month falls in the next month, capped to that month's
                // length. For example, 20 Mar with day 5 gives 31 Mar + 5 = 5 Apr; 31 Jan with day
                // 30 in a non-leap year gives 31 Jan + 28 = 28 Feb.
                if (days < dateOccurred.Day)
                    return occuredMonthEndDate.AddDays(Math.Min(days, plusOneDaysInMonth));
                // Otherwise the day is in the invoice month, clamped to its length: 10 Feb with
                // day 31 in a non-leap year becomes day 28, which is 28 Feb.
                if (days > currentDaysInMonth)
                    days = currentDaysInMonth;
                return dateOccurred.AddDays(days - dateOccurred.Day);
            }
            if (type == TermsPaymentType.NextMonth)
            {
                // Days are counted from the end of the invoice month; zero means the whole next
                // month. For example, 15 Jan with 10 gives 10 Feb, and with 0 gives 28 Feb in a
                // non-leap year. Larger counts are not capped.
                if (days == 0)
                    days = plusOneDaysInMonth;

                return occuredMonthEndDate.AddDays(days);
            }
            if (type == TermsPaymentType.DayOfNextMonth)
            {
                // Like NextMonth, but the day is capped to the next month's length: 15 Jan with
                // day 31 in a non-leap year gives 28 Feb.
                if (days == 0 || days > plusOneDaysInMonth)
                    days = plusOneDaysInMonth;
                return occuredMonthEndDate.AddDays(days);
            }

            return dateOccurred;
        }

        /// <summary>
        /// Same query as GetCardsWithContext with the parameters in a different order and the
        /// context last; the caller owns the context.
        /// </summary>
        private IQueryable<PCard> GetCardsUsingFilters(string identifier, string postcodeFrom, string postcodeTo, DateTime? lastContactedBefore, DateTime? recontactedOn, int? customList1, int? customList2, int? customList3, IEFPresentationContext context)
        {
            return GetCardsWithContext(context, postcodeFrom, postcodeTo, lastContactedBefore, recontactedOn, identifier, customList1, customList2, customList3);
        }

        internal IEnumerable<IAgedInvoiceItem> GetAgedReceivableTransactions(int? cardId, DateTime asOfDate, bool isUseTransactionTerms, IIntCompanyPreferences preferences)
        {
            // Restricts the business events to invoices; a card id, when given, is ANDed on, and
            // null leaves all cards in.
            var condition = new PredicateExpression(BusinessEventFields.Type == BusinessEventOfType.Invoice);

            if (cardId != null)
                condition.AddWithAnd(BusinessEventFields.CardId == cardId);

            return GetAgedTransactions<AgedInvoiceItem>(asOfDate, isUseTransactionTerms, preferences, condition);
        }

        /// <summary>
        /// All-cards form: passes a null card id.
        /// </summary>
        internal IEnumerable<IAgedInvoiceItem> GetAgedReceivableTransactions(DateTime asOfDate, bool isUseTransactionTerms, IIntCompanyPreferences preferences)
        {
            return GetAgedReceivableTransactions(null, asOfDate, isUseTransactionTerms, preferences);
        }

        internal IEnumerable<IAgedBillItem> GetAgedPayableTransactions(int? cardId, DateTime asOfDate, bool isUseTransactionTerms, IIntCompanyPreferences preferences)
        {
            // Same as the receivables version but restricted to bills and built into AgedBillItem
            // rows.
            var condition = new PredicateExpression(BusinessEventFields.Type == BusinessEventOfType.Bill);

            if (cardId != null)
                condition.AddWithAnd(BusinessEventFields.CardId == cardId);

            return GetAgedTransactions<AgedBillItem>(asOfDate, isUseTransactionTerms, preferences, condition);
        }

        /// <summary>
        /// All-cards form: passes a null card id.
        /// </summary>
        internal IEnumerable<IAgedBillItem> GetAgedPayableTransactions(DateTime asOfDate, bool isUseTransactionTerms, IIntCompanyPreferences preferences)
        {
            return GetAgedPayableTransactions(null, asOfDate, isUseTransactionTerms, preferences);
        }
    }
}
