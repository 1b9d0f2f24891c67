/*
 * Builds the tax code list and three reports that compare the tax code entered on each taxed
 * transaction line with a default code. The three line reports all start from GetCodedLines, which
 * joins events, lines, tax transactions and accounts for a set of event types and a day range,
 * applies the 13th-period option, and resolves codes to their text. Each report then applies its
 * own event types and filters, and two of them add card codes from GetCardTaxCodes. Every public
 * method opens its own flat context and materializes its result with ToList before the context is
 * disposed, so callers get no deferred queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The tax code list and the reports of the tax codes entered on transactions: the lines whose
    /// entered code differs from the default code of their account (or card), and every taxed
    /// line with its entered and default codes.
    /// </summary>
    public partial class PresentationGstSalesTaxReportsRepository
    {
        /// <summary>
        /// These are compared with the business event Type in GetCodedLines and also choose the
        /// Source text: the cash report gives CR only to CashReceiptEventType and the invoice
        /// report gives SJ only to SaleEventType.
        /// </summary>
        private const int SaleEventType = 6;
        private const int PurchaseEventType = 7;
        private const int CashPaymentEventType = 4;
        private const int CashReceiptEventType = 5;

        /// <summary>Every tax code with its linked card and its paid and collected accounts.</summary>
        internal IEnumerable<RptTaxCodeList> GetRptTaxlist()
        {
            // The query is run inside the using block by the final ToList, because the returned
            // sequence must not touch the context after it is disposed.
            using (var dc = CreateEFFlatDataContext())
            {
                IQueryable<PFTaxCode> taxCodes = dc.GetTable<PFTaxCode>();
                IQueryable<PFTaxCodeCollectedAccount> collectedAccounts = dc.GetTable<PFTaxCodeCollectedAccount>();
                IQueryable<PFTaxCodePaidAccount> paidAccounts = dc.GetTable<PFTaxCodePaidAccount>();
                IQueryable<PFAccount> accountTable = dc.GetTable<PFAccount>();
                IQueryable<PFCard> cardTable = dc.GetTable<PFCard>();
                // ToDictionary throws if a tax code has more than one collected (or, on the next
                // line, paid) account row, so each tax code may have at most one of each; the
                // account id in them is nullable.
                var collected = collectedAccounts.Select(c => new { c.TaxCodeId, c.AccountRecordId }).ToList().ToDictionary(c => c.TaxCodeId, c => c.AccountRecordId);
                var paid = paidAccounts.Select(p => new { p.TaxCodeId, p.AccountRecordId }).ToList().ToDictionary(p => p.TaxCodeId, p => p.AccountRecordId);
                // Accounts and cards are loaded whole into memory once and looked up by record id
                // for each tax code, rather than joined in the query.
                var accounts = accountTable.Select(a => new { a.RecordID, a.AcctType, a.Identifier, a.AccountName }).ToList().ToDictionary(a => a.RecordID);
                var cards = cardTable.Select(c => new { c.RecordID, c.CompanyName, c.Name, c.IsIndividual }).ToList().ToDictionary(c => c.RecordID);

                // The result is sorted in memory by Code using the default string comparison of
                // LINQ to Objects.
                return taxCodes.ToList().Select(t =>
                {
                    // A tax code with no collected row, a null account id, or an id not found
                    // among the accounts gets a null account, which leaves CollectedAccountId and
                    // all the C-prefixed fields null.
                    var collectedAccount = collected.TryGetValue(t.RecordID, out var c) && c.HasValue && accounts.ContainsKey(c.Value) ? accounts[c.Value] : null;
                    var paidAccount = paid.TryGetValue(t.RecordID, out var p) && p.HasValue && accounts.ContainsKey(p.Value) ? accounts[p.Value] : null;
                    // A missing or unknown card leaves LinkCardName empty, CompanyName and
                    // LastName null and IsIndivitual false.
                    var card = t.CardRecordId.HasValue && cards.ContainsKey(t.CardRecordId.Value) ? cards[t.CardRecordId.Value] : null;
                    // LinkCardName takes the card's Name for an individual and its CompanyName
                    // otherwise; CollectedAccountId and CAcctRecordId hold the same value.
                    return new RptTaxCodeList
                    {
                        Id = t.RecordID,
                        Rate = t.Rate,
                        Threshold = t.Threshold,
                        TaxCodeType = t.TaxCodeType,
                        CodeType = (TaxCodeType)t.TaxCodeType,
                        IsConsolidated = (TaxCodeType)t.TaxCodeType == TaxCodeType.Consolidated,
                        Code = t.Code,
                        Description = t.Description,
                        IncludeInGstReturn = t.IncludeInGstReturn,
                        CollectedAccountId = collectedAccount?.RecordID,
                        PayedBehaviour = t.PayedBehaviour,
                        CalculatedMethod = t.CalculationMethod,
                        RoundingMethod = t.RoundingMethod,
                        CardRecordID = t.CardRecordId,
                        LinkCardName = card == null ? string.Empty : card.IsIndividual ? card.Name : card.CompanyName,
                        CompanyName = card?.CompanyName,
                        LastName = card?.Name,
                        IsIndivitual = card?.IsIndividual ?? false,
                        PAcctRecordId = paidAccount?.RecordID,
                        PAccType = paidAccount?.AcctType,
                        PIdentifier = paidAccount?.Identifier,
                        PAccName = paidAccount?.AccountName,
                        CAcctRecordId = collectedAccount?.RecordID,
                        CAccType = collectedAccount?.AcctType,
                        CIdentifier = collectedAccount?.Identifier,
                        CAccName = collectedAccount?.AccountName
                    };
                }).OrderBy(t => t.Code).ToList();
            }
        }

        /// <summary>
        /// The lines of the money spent and received in the range (both days included) that the
        /// option lets through, whose entered tax code differs from the tax code of their account;
        /// transactionType 0 takes both, otherwise only the events of that type.
        /// </summary>
        internal IEnumerable<RptTaxCodeExceptions> GetTaxCodeExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Period13Options option)
        {
            using (var dc = CreateEFFlatDataContext())
            {
                // With transactionType 0 both cash event types are read; any other value is used
                // as the only event type, so Source below is CR only for CashReceiptEventType and
                // CD for every other type.
                var types = transactionType == 0 ? new List<int> { CashPaymentEventType, CashReceiptEventType } : new List<int> { transactionType };
                // The comparison is an ordinal, case-sensitive string comparison of code texts. An
                // unknown or missing code is an empty string, so a line whose account has no tax
                // code is listed whenever its entered code resolves to any text, and two empty
                // codes count as equal.
                var lines = GetCodedLines(dc, fromDate, toDate, option, types)
                    .Where(l => l.EnteredCode != l.AccountCode)
                    .ToList();
                // The rows keep the order from GetCodedLines: by date, then event id, then line
                // number.
                var list = lines.Select(l => new RptTaxCodeExceptions
                {
                    EventId = l.EventId,
                    EventType = l.EventType,
                    Date = l.Date,
                    IdNumber = l.IdNumber,
                    AccountName = l.AccountName,
                    AccountNumber = l.AccountIdentifier,
                    DefaultCode = l.AccountCode,
                    EnteredCode = l.EnteredCode,
                    Amount = l.Amount,
                    Memo = l.Memo,
                    IsP13 = l.Is13Period,
                    JournalType = l.JournalType,
                    Source = l.EventType == CashReceiptEventType ? "CR" : "CD",
                    LineNumber = l.LineNumber,
                    ReferenceForCard = l.ReferenceForCard,
                    CategoryId = l.CategoryId,
                    CardId = l.CardId,
                    AccountId = l.AccountId
                }).ToList();

                // The card details are loaded in one call for all rows before the loop rather than
                // once per row.
                var cache = GetTaxCodeExceptionCashCache(dc, list);
                // Ids are numbered from 1 in list order, so the first exception row gets 1 and the
                // tenth gets 10.
                var id = 0;
                foreach (var row in list)
                {
                    // A line without a card is looked up under key 0.
                    var card = cache.Card[row.CardId.GetValueOrDefault(0)];
                    row.Id = ++id;
                    row.Name = card.Name;
                    row.ABN = card.ABNNumber;
                    row.ABN_Branch = card.ABNBranch;
                    row.GST_ID = card.GstId;
                }

                return list;
            }
        }

        /// <summary>
        /// The lines of the sales and purchases dated in the range (transactionType 0 takes both,
        /// otherwise only the events of that type) of the status, whose entered tax code differs
        /// from their default code: the account's code, or with defaultCodeType 1 the card's code
        /// when the card's details say to use it.
        /// </summary>
        internal IEnumerable<RptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status, int defaultCodeType)
        {
            using (var dc = CreateEFFlatDataContext())
            {
                // As in the cash report, 0 takes both sale and purchase events and any other value
                // is the only event type read.
                var types = transactionType == 0 ? new List<int> { SaleEventType, PurchaseEventType } : new List<int> { transactionType };
                // The 13th-period option is fixed here, so the invoice report takes lines from
                // every period the helper lets through for This12And13Year.
                var lines = GetCodedLines(dc, fromDate, toDate, Period13Options.This12And13Year, types);
                // Card codes are fetched only for the distinct cards on the lines; lines with no
                // card are left out of this list.
                var cardIds = lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value).Distinct().ToList();
                var cardCodes = GetCardTaxCodes(dc, cardIds);
                // The same local currency is set on every row; the line's ForeignCurrencyId is
                // passed on beside it.
                var localCurrency = CompanySettingsHelper.GetLocalCurrency(dc);
                IQueryable<PFAccount> accountTable = dc.GetTable<PFAccount>();
                var accountIds = lines.Select(l => l.AccountId).Distinct().ToList();
                // The lines already carry the account name and identifier, but the full account
                // rows are loaded here for the description, subtype, header, level and parent
                // fields of RptAccountCustom.
                var accounts = accountTable.Where(a => accountIds.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);

                // The counter is captured by the Select below and advanced only for rows that pass
                // the Where, and the ToList at the end runs it once, so ids run 1, 2, 3 over the
                // kept rows.
                var id = 0;
                return lines
                    .Select(l =>
                    {
                        // A line with no card looks up key 0; when the key is not in the
                        // dictionary TryGetValue leaves card null and the account code is used.
                        cardCodes.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                        var useCardCode = card != null && card.UseCardTaxCode;
                        // The card's code replaces the account's only when defaultCodeType is 1
                        // and the card's details set UseCardTaxCode; with any other
                        // defaultCodeType the account code is the default even if the card says to
                        // use its own.
                        var defaultCode = defaultCodeType == 1 && useCardCode ? card.TaxCode : l.AccountCode;
                        // Balance is cached amount plus cached tax minus applied amount, with
                        // nulls as 0: 100 + 10 - 110 gives 0 and the row is Closed, while 100 + 10
                        // - 50 gives 60 and it is Open. A negative balance also counts as Open.
                        return new { Line = l, Card = card, UseCardCode = useCardCode, DefaultCode = defaultCode, Status = l.Balance == 0 ? SalePurchaseReportStatus.Closed : SalePurchaseReportStatus.Open };
                    })
                    .Where(r => r.Line.EnteredCode != r.DefaultCode && (status == SalePurchaseReportStatus.ShowAll || r.Status == status))
                    .Select(r =>
                    {
                        // Account stays null if the line's account id is not found among the
                        // loaded accounts.
                        var account = accounts.TryGetValue(r.Line.AccountId, out var a) ? a : null;
                        return new RptTaxCodeExceptionsInvoice
                        {
                            Id = ++id,
                            EventId = r.Line.EventId,
                            EventType = r.Line.EventType,
                            Date = r.Line.Date,
                            IdNumber = r.Line.IdNumber,
                            Account = account == null ? null : new RptAccountCustom
                            {
                                Id = account.RecordID,
                                Identifier = account.Identifier,
                                AccountName = account.AccountName,
                                AccountDescription = account.AccountDescription,
                                AccountType = (AccountType)account.AcctType,
                                SubType = (SubAccountType)account.SubAcctType,
                                IsHeader = account.IsHeader,
                                Level = account.ChartLevel,
                                ParentId = account.ParentPtr,
                                IsCredit = ReportAccountBalanceHelper.IsCredit((AccountType)account.AcctType)
                            },
                            DefaultCode = r.DefaultCode,
                            DefaultAccountCode = r.Line.AccountCode,
                            EnteredCode = r.Line.EnteredCode,
                            Amount = r.Line.Amount,
                            Memo = r.Line.Memo,
                            JournalType = r.Line.JournalType,
                            Source = r.Line.EventType == SaleEventType ? "SJ" : "PJ",
                            LineNumber = r.Line.LineNumber,
                            ReferenceForCard = r.Line.ReferenceForCard,
                            Status = r.Status,
                            PromisedDate = r.Line.PromisedDate,
                            SalesPersonId = r.Line.SalesPersonId,
                            ReferralSourceId = r.Line.ReferralSourceId,
                            CategoryId = r.Line.CategoryId,
                            ShippingMethodId = r.Line.ShippingMethodId,
                            UseCardTaxCode = r.UseCardCode,
                            CardTaxCodeId = r.Card?.TaxCodeId,
                            CardTaxCode = r.Card?.TaxCode,
                            FreightTaxCodeId = r.Card?.FreightTaxCodeId,
                            FreightTaxCode = r.Card?.FreightTaxCode,
                            ForeignCurrencyId = r.Line.ForeignCurrencyId,
                            Currency = localCurrency
                        };
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Every taxed line of the transactions dated in the range (both days included) that the
        /// option lets through, of the journal when one is given, with the tax code entered on it,
        /// its account's code and its default code (the card's when the card says to use it).
        /// </summary>
        internal IEnumerable<RptTransactionTaxCodes> GetTransactionTaxCodes(DateTime fromDate, DateTime toDate, Period13Options option, int? sourceJournalType)
        {
            using (var dc = CreateEFFlatDataContext())
            {
                // Event type 2 is read here along with the four named types. A null or 0
                // sourceJournalType takes every line; any other value keeps only lines whose first
                // journal has that type, which drops lines with no journal since their JournalType
                // is 0.
                var lines = GetCodedLines(dc, fromDate, toDate, option, new List<int> { 2, CashPaymentEventType, CashReceiptEventType, SaleEventType, PurchaseEventType })
                    .Where(l => !sourceJournalType.HasValue || sourceJournalType.Value == 0 || l.JournalType == sourceJournalType.Value)
                    .ToList();
                // GetCardTaxCodes is called with the distinct card ids; an empty list gives an
                // empty dictionary, and then every line falls back to its account code.
                var cardCodes = GetCardTaxCodes(dc, lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value).Distinct().ToList());
                var localCurrency = CompanySettingsHelper.GetLocalCurrency(dc);
                // Unlike the invoice report, the card's code becomes DefaultTax whenever the card
                // says to use it, with no defaultCodeType switch.
                return lines.Select(l =>
                {
                    cardCodes.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                    // Debit and Credit split the line amount by IsCredit: an amount of 50 with
                    // IsCredit true gives Debit 0 and Credit 50, and with IsCredit false gives
                    // Debit 50 and Credit 0. EventId takes the line's IdNumber text, and
                    // JournalTransactionRecordId is 0 when the event has no journal.
                    return new RptTransactionTaxCodes
                    {
                        Id = l.LineId,
                        TaxCodeId = l.TaxCodeId,
                        AccountId = l.AccountId,
                        EventType = l.EventType,
                        Source = GetSource(l.JournalType),
                        DateOccurred = l.Date,
                        Memo = l.Memo,
                        EventId = l.IdNumber,
                        Amount = l.Amount,
                        IsCredit = l.IsCredit,
                        Debit = l.IsCredit ? 0m : l.Amount,
                        Credit = l.IsCredit ? l.Amount : 0m,
                        JournalType = l.JournalType,
                        AccountTax = l.AccountCode,
                        EnteredTax = l.EnteredCode,
                        DefaultTax = card != null && card.UseCardTaxCode ? card.TaxCode : l.AccountCode,
                        UserId = l.UserId?.ToString(),
                        CardRecId = l.CardId,
                        CategoryId = l.CategoryId,
                        Is13Period = l.Is13Period,
                        ForeignCurrencyId = l.ForeignCurrencyId,
                        BusEventLineType = l.LineType,
                        JournalTransactionRecordId = l.JournalId.GetValueOrDefault(),
                        AcctType = l.AccountType,
                        AccountIdentifier = l.AccountIdentifier,
                        AccountName = l.AccountName,
                        Currency = localCurrency
                    };
                }).ToList();
            }
        }

        /// <summary>
        /// Journal types 1 to 6 each map to a two-letter source; any other value, including the 0
        /// that GetCodedLines sets for events with no journal, gives an empty string.
        /// </summary>
        private static string GetSource(int journalType)
        {
            switch (journalType)
            {
                case 1: return "GJ";
                case 2: return "CR";
                case 3: return "CD";
                case 4: return "SJ";
                case 5: return "PJ";
                case 6: return "IJ";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The taxed lines (their first tax component's code) of the events of the types dated in
        /// the range that the option lets through, with their account and its tax code.
        /// </summary>
        private static List<CodedLine> GetCodedLines(IEFFlatPresentationContext dc, DateTime fromDate, DateTime toDate, Period13Options option, List<int> types)
        {
            // The range runs from the start of fromDate up to but not including midnight after
            // toDate, so time parts are ignored and an event at any time on toDate is still taken.
            var firstDay = fromDate.Date;
            var dayAfter = toDate.Date.AddDays(1);
            IQueryable<PFBusinessEvent> businessEvents = dc.GetTable<PFBusinessEvent>();
            IQueryable<PFBusinessEventLine> eventLines = dc.GetTable<PFBusinessEventLine>();
            IQueryable<PFTaxTransaction> taxTransactions = dc.GetTable<PFTaxTransaction>();
            IQueryable<PFTaxCode> taxCodes = dc.GetTable<PFTaxCode>();
            IQueryable<PFAccount> accounts = dc.GetTable<PFAccount>();
            IQueryable<PFJournalTransaction> journals = dc.GetTable<PFJournalTransaction>();
            // Every tax code's text is loaded once by record id, so both the entered code and the
            // account's code can be resolved in memory.
            var codes = taxCodes.Select(t => new { t.RecordID, t.Code }).ToList().ToDictionary(t => t.RecordID, t => t.Code);
            // Inner joins mean only lines that have a tax transaction and an account are taken,
            // and events with no such lines give no rows. The types list is used through Contains
            // in the query.
            var rows = (from businessEvent in businessEvents
                        join line in eventLines on businessEvent.RecordID equals line.ParentBusinessEventId
                        join transaction in taxTransactions on line.TaxTransactionId equals transaction.RecordID
                        join account in accounts on line.AccountId equals account.RecordID
                        where types.Contains(businessEvent.Type) && businessEvent.DateOccurred >= firstDay && businessEvent.DateOccurred < dayAfter
                        select new
                        {
                            // The 13th-period option is applied in memory after the query has run,
                            // so every row in the range and types is fetched before IsIncluded
                            // filters it.
                            EventId = businessEvent.RecordID,
                            EventType = businessEvent.Type,
                            businessEvent.DateOccurred,
                            businessEvent.DateOccurredIs13Period,
                            businessEvent.Description,
                            businessEvent.Memo,
                            businessEvent.ReferenceForCard,
                            businessEvent.CardId,
                            businessEvent.CategoryId,
                            businessEvent.ForeignCurrencyId,
                            businessEvent.PromisedDate,
                            businessEvent.SalesPersonId,
                            businessEvent.ReferralSourceId,
                            businessEvent.ShippingMethodId,
                            Balance = (businessEvent.CachedAmount ?? 0) + (businessEvent.CachedTaxAmount ?? 0) - (businessEvent.AppliedAmount ?? 0),
                            LineId = line.RecordID,
                            LineType = line.Type,
                            line.LineNumber,
                            line.Amount,
                            line.IsCredit,
                            transaction.TaxCodeId,
                            AccountId = account.RecordID,
                            account.AcctType,
                            account.Identifier,
                            account.AccountName,
                            account.TaxCodeRecordId
                        })
                .ToList()
                .Where(r => ReportAccountBalanceHelper.IsIncluded(r.DateOccurredIs13Period, option))
                .ToList();
            // Journals are fetched only for the events that survived the filter; when an event has
            // several, the one with the lowest RecordID supplies JournalId, JournalType and
            // UserId.
            var eventIds = rows.Select(r => r.EventId).Distinct().ToList();
            var journalOf = journals.Where(j => j.BusinessEventId != null && eventIds.Contains(j.BusinessEventId.Value))
                .Select(j => new { j.BusinessEventId, j.RecordID, j.JournalType, j.UserId }).ToList()
                .GroupBy(j => j.BusinessEventId.Value).ToDictionary(g => g.Key, g => g.OrderBy(j => j.RecordID).First());

            return rows.Select(r =>
            {
                // An event with no journal leaves journal null, which gives a null JournalId and
                // UserId and a JournalType of 0.
                journalOf.TryGetValue(r.EventId, out var journal);
                // A null line amount becomes 0 and a null IsCredit becomes false. An entered tax
                // code id not found among the tax codes, or an account with no or an unknown tax
                // code, gives an empty string rather than null.
                return new CodedLine
                {
                    EventId = r.EventId,
                    EventType = r.EventType,
                    Date = r.DateOccurred,
                    Is13Period = r.DateOccurredIs13Period,
                    IdNumber = r.Description,
                    Memo = r.Memo,
                    ReferenceForCard = r.ReferenceForCard,
                    CardId = r.CardId,
                    CategoryId = r.CategoryId,
                    ForeignCurrencyId = r.ForeignCurrencyId,
                    PromisedDate = r.PromisedDate,
                    SalesPersonId = r.SalesPersonId,
                    ReferralSourceId = r.ReferralSourceId,
                    ShippingMethodId = r.ShippingMethodId,
                    Balance = r.Balance,
                    LineId = r.LineId,
                    LineType = r.LineType,
                    LineNumber = r.LineNumber,
                    Amount = r.Amount.GetValueOrDefault(),
                    IsCredit = r.IsCredit.GetValueOrDefault(),
                    TaxCodeId = r.TaxCodeId,
                    EnteredCode = codes.TryGetValue(r.TaxCodeId, out var entered) ? entered : string.Empty,
                    AccountId = r.AccountId,
                    AccountType = r.AcctType,
                    AccountIdentifier = r.Identifier,
                    AccountName = r.AccountName,
                    AccountCode = r.TaxCodeRecordId.HasValue && codes.TryGetValue(r.TaxCodeRecordId.Value, out var accountCode) ? accountCode : string.Empty,
                    JournalId = journal?.RecordID,
                    JournalType = journal?.JournalType ?? 0,
                    UserId = journal?.UserId
                };
            }).OrderBy(l => l.Date).ThenBy(l => l.EventId).ThenBy(l => l.LineNumber).ToList();
        }

        /// <summary>The tax codes of the cards' selling or buying details, by card.</summary>
        private static Dictionary<int, CardTaxCodes> GetCardTaxCodes(IEFFlatPresentationContext dc, List<int> cardIds)
        {
            IQueryable<PFTaxCode> taxCodes = dc.GetTable<PFTaxCode>();
            IQueryable<PFCustomerSellingDetails> selling = dc.GetTable<PFCustomerSellingDetails>();
            IQueryable<PFSupplierBuyingDetails> buying = dc.GetTable<PFSupplierBuyingDetails>();
            var codes = taxCodes.Select(t => new { t.RecordID, t.Code }).ToList().ToDictionary(t => t.RecordID, t => t.Code);
            // Selling details are listed before buying details, and grouping in memory keeps that
            // order within each card's group. Cards with no selling or buying details are not in
            // the dictionary, so callers find no entry for them.
            return selling.Where(s => cardIds.Contains(s.CustomerId)).Select(s => new { CardId = s.CustomerId, UseCode = s.UseCustomerTaxCode, s.TaxCodeId, s.FreightTaxCodeId }).ToList()
                .Concat(buying.Where(b => cardIds.Contains(b.SupplierId)).Select(b => new { CardId = b.SupplierId, UseCode = b.UseSupplierTaxCode, b.TaxCodeId, b.FreightTaxCodeId }).ToList())
                .GroupBy(c => c.CardId)
                .ToDictionary(g => g.Key, g =>
                {
                    // When a card has both, the buying details come last and win; when it has
                    // several rows of one kind, the last one returned by the query wins. A tax
                    // code or freight tax code id not found among the tax codes gives an empty
                    // code.
                    var details = g.Last();
                    return new CardTaxCodes
                    {
                        UseCardTaxCode = details.UseCode,
                        TaxCodeId = details.TaxCodeId,
                        TaxCode = codes.TryGetValue(details.TaxCodeId, out var code) ? code : string.Empty,
                        FreightTaxCodeId = details.FreightTaxCodeId,
                        FreightTaxCode = codes.TryGetValue(details.FreightTaxCodeId, out var freight) ? freight : string.Empty
                    };
                });
        }

        /// <summary>A taxed line of a business event, with the tax code entered on it and its account's code.</summary>
        private class CodedLine
        {
            public int EventId { get; set; }
            public int EventType { get; set; }
            public DateTime Date { get; set; }
            public bool Is13Period { get; set; }
            /// <summary>
            /// Holds the business event's Description, not a numeric id.
            /// </summary>
            public string IdNumber { get; set; }
            public string Memo { get; set; }
            public string ReferenceForCard { get; set; }
            public int? CardId { get; set; }
            public int? CategoryId { get; set; }
            public int? ForeignCurrencyId { get; set; }
            public DateTime? PromisedDate { get; set; }
            public int? SalesPersonId { get; set; }
            public int? ReferralSourceId { get; set; }
            public int? ShippingMethodId { get; set; }
            /// <summary>
            /// Balance of the whole event, computed in GetCodedLines, so every line of one event
            /// carries the same value.
            /// </summary>
            public decimal Balance { get; set; }
            public int LineId { get; set; }
            public int LineType { get; set; }
            public int LineNumber { get; set; }
            public decimal Amount { get; set; }
            public bool IsCredit { get; set; }
            public int TaxCodeId { get; set; }
            /// <summary>
            /// The text of the tax code entered on the line's tax transaction, or an empty string
            /// when that code id is not found.
            /// </summary>
            public string EnteredCode { get; set; }
            public int AccountId { get; set; }
            public int AccountType { get; set; }
            public string AccountIdentifier { get; set; }
            public string AccountName { get; set; }
            /// <summary>
            /// The text of the account's tax code, or an empty string when the account has none or
            /// its id is not found.
            /// </summary>
            public string AccountCode { get; set; }
            public int? JournalId { get; set; }
            /// <summary>
            /// The type of the event's first journal by RecordID, or 0 when the event has no
            /// journal.
            /// </summary>
            public int JournalType { get; set; }
            public int? UserId { get; set; }
        }

        /// <summary>The tax codes that a card's selling or buying details give.</summary>
        private class CardTaxCodes
        {
            /// <summary>
            /// Taken from UseCustomerTaxCode for selling details or UseSupplierTaxCode for buying
            /// details, whichever details GetCardTaxCodes kept for the card.
            /// </summary>
            public bool UseCardTaxCode { get; set; }
            public int? TaxCodeId { get; set; }
            public string TaxCode { get; set; }
            public int? FreightTaxCodeId { get; set; }
            public string FreightTaxCode { get; set; }
        }
    }
}
