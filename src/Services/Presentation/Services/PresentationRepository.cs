using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Mappers;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The general presentation queries that IPresentationService reads: lists, summaries, the
    /// find-transactions searches and the checks on business events. Every query opens its own
    /// context and materialises its result before the context is disposed.
    /// </summary>
    public class PresentationRepository : BasePresentationRepository
    {
        private readonly IFindTransactionChargesPaymentsMapper _chargesPaymentsMapper = new FindTransactionChargesPaymentsMapper();

        internal PresentationRepository(ICompanyFile companyFile) : base(companyFile)
        {
        }

        private IEFPresentationContext CreateEFDataContext() => PresentationDataContextFactory.GetEFPresentationContext(CompanyFile);

        #region Accounts

        public IEnumerable<IAccountSummary> GetAccountSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PAccount>()
                    .OrderBy(a => a.Identifier)
                    .Select(a => new AccountSummary
                    {
                        Id = a.RecordID,
                        Identifier = a.Identifier,
                        Name = a.AccountName,
                        AccountType = a.AcctType,
                        SubAccountType = a.SubAcctType,
                        IsHeader = a.IsHeader,
                        IsActive = a.IsVisible,
                        ParentId = a.ParentPtrAccount == null ? (int?)null : a.ParentPtrAccount.RecordID
                    }).Cast<IAccountSummary>().ToList();
            }
        }

        /// <summary>
        /// Every default account setting, with the account it points at; a setting with no
        /// account keeps a null id and empty names.
        /// </summary>
        public IEnumerable<IDefaultAccountSummary> GetDefaultAccountsList()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PCompanyDefaultAccount>()
                    .OrderBy(d => d.AccountIndex)
                    .Select(d => new DefaultAccountSummary
                    {
                        Id = d.RecordID,
                        AccountIndex = d.AccountIndex,
                        AccountId = d.AccountRecordId,
                        AccountIdentifier = d.Account.Identifier,
                        AccountName = d.Account.AccountName,
                        IsNeeded = d.IsNeeded
                    }).Cast<IDefaultAccountSummary>().ToList();
            }
        }

        public bool AnyForeignCurrencyJournalTransactions()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PJournalTransaction>().Any(j => j.ForeignCurrencyId != null);
            }
        }

        #endregion

        #region Find transactions (debits and credits)

        /// <summary>
        /// The journal lines posted to the job; a null job takes every line that has a job.
        /// </summary>
        public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByJob(int? jobId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            return FindDebitCredit(lines => jobId.HasValue ? lines.Where(l => l.JobId == jobId.Value) : lines.Where(l => l.JobId != null),
                dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
        }

        /// <summary>
        /// The journal lines posted to the account; a null account takes every line.
        /// </summary>
        public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByAccount(int? accountId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            return FindDebitCredit(lines => accountId.HasValue ? lines.Where(l => l.AccountRecordId == accountId.Value) : lines,
                dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
        }

        /// <summary>
        /// The journal lines of the business events of the category; a null category takes the
        /// events that have any category.
        /// </summary>
        public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByCategory(int? categoryId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            return FindDebitCredit(lines => categoryId.HasValue
                    ? lines.Where(l => l.JournalTransaction.BusinessEvent.CategoryId == categoryId.Value)
                    : lines.Where(l => l.JournalTransaction.BusinessEvent.CategoryId != null),
                dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
        }

        /// <summary>
        /// The journal lines of the business events that sold, bought or moved the item (a null
        /// item takes every item).
        /// </summary>
        public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByItem(int? itemId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            List<int> eventIds;
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEventLine> eventLines = ctx.GetTable<PBusinessEventLine>();
                var saleLines = eventLines.OfType<PSaleEventItemLine>().Where(l => l.ItemId != null && (itemId == null || l.ItemId == itemId))
                    .Select(l => l.ParentBusinessEventId).ToList();
                var purchaseLines = eventLines.OfType<PPurchaseEventItemLine>().Where(l => l.ItemId != null && (itemId == null || l.ItemId == itemId))
                    .Select(l => l.ParentBusinessEventId).ToList();
                IQueryable<PInventoryTransaction> inventory = ctx.GetTable<PInventoryTransaction>();
                var inventoryEvents = inventory.Where(t => t.BusinessEventId != null && (itemId == null || t.ItemId == itemId))
                    .Select(t => t.BusinessEventId).ToList();
                eventIds = saleLines.Concat(purchaseLines).Concat(inventoryEvents).Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            }

            return FindDebitCredit(lines => lines.Where(l => l.JournalTransaction.BusinessEventId != null && eventIds.Contains(l.JournalTransaction.BusinessEventId.Value)),
                dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
        }

        /// <summary>
        /// The journal lines of the employee payments that paid the payroll category (a null
        /// category takes every category), to the employee when one is given.
        /// </summary>
        public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByPayrollCategory(int? payrollCategoryId, int? employeeId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            List<int> eventIds;
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PEmployeePaymentEventLineBase> payLines = ctx.GetTable<PEmployeePaymentEventLineBase>();
                var query = payLines.OfType<PEmployeePaymentEventLine>().Where(l => payrollCategoryId == null || l.PayrollCategoryId == payrollCategoryId);
                if (employeeId.HasValue)
                {
                    query = query.Where(l => l.EmployeePaymentEvent.CardId == employeeId.Value);
                }

                eventIds = query.Select(l => l.EmployeePaymentEventId).Distinct().ToList();
            }

            return FindDebitCredit(lines => lines.Where(l => l.JournalTransaction.BusinessEventId != null && eventIds.Contains(l.JournalTransaction.BusinessEventId.Value)),
                dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
        }

        /// <summary>
        /// Runs a find-transactions search over the journal lines that the selector keeps. The
        /// date and journal filters run in the database; the id range, amount range and memo run
        /// on the rows read. Null filters do not filter; the 13th period option keeps the
        /// ordinary periods (AllPeriods), the 13th period only, or both.
        /// </summary>
        private IEnumerable<IFindTransactionDebitCredit> FindDebitCredit(Func<IQueryable<PJournalLine>, IQueryable<PJournalLine>> selector, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                var lines = selector(ctx.GetTable<PJournalLine>());
                if (dateFrom.HasValue)
                {
                    var from = dateFrom.Value.Date;
                    lines = lines.Where(l => l.JournalTransaction.DateOccurred >= from);
                }

                if (dateTo.HasValue)
                {
                    var to = dateTo.Value.Date.AddDays(1);
                    lines = lines.Where(l => l.JournalTransaction.DateOccurred < to);
                }

                if (sourceJournalType.HasValue)
                {
                    var journalType = (int)sourceJournalType.Value;
                    lines = lines.Where(l => l.JournalTransaction.JournalType == journalType);
                }

                var rows = lines
                    .OrderBy(l => l.JournalTransaction.DateOccurred).ThenBy(l => l.JournalTransactionRecordId).ThenBy(l => l.RecordID)
                    .Select(l => new FindTransactionDebitCredit
                    {
                        BusinessEventId = l.JournalTransaction.BusinessEventId,
                        JournalTransactionId = l.JournalTransaction.RecordID,
                        JournalLineId = l.RecordID,
                        DateOccurred = l.JournalTransaction.DateOccurred,
                        EventIdentifier = l.JournalTransaction.EventIdentifier,
                        SourceJournal = (SourceJournalType)l.JournalTransaction.JournalType,
                        Memo = l.JournalTransaction.BusinessEvent.Memo ?? l.Description,
                        AccountID = l.AccountRecordId,
                        AccountIdentifier = l.Account.Identifier,
                        AccountName = l.Account.AccountName,
                        Debit = l.IsCredit ? 0 : l.Amount,
                        Credit = l.IsCredit ? l.Amount : 0,
                        DebitForeign = l.IsCredit ? 0 : l.AmountForeign,
                        CreditForeign = l.IsCredit ? l.AmountForeign : 0,
                        IsPeriod13 = l.JournalTransaction.Is13Period,
                        CurrencyId = l.JournalTransaction.ForeignCurrencyId,
                        CurrencyCode = l.JournalTransaction.ForeignCurrencyCode
                    }).ToList();

                return rows.Where(r => IsInPeriod13Option(r.IsPeriod13, period13Options)
                                       && IsInEventIdRange(r.EventIdentifier, eventIdFrom, eventIdTo)
                                       && IsInAmountRange(r.Debit + r.Credit, amountFrom, amountTo)
                                       && HasMemo(r.Memo, memo))
                    .Cast<IFindTransactionDebitCredit>().ToList();
            }
        }

        private static bool IsInPeriod13Option(bool isPeriod13, Period13Options option)
        {
            switch (option)
            {
                case Period13Options.AllPeriods:
                    return !isPeriod13;
                case Period13Options.This13Year:
                    return isPeriod13;
                default:
                    return true;
            }
        }

        /// <summary>Both ends included, compared as text ignoring case.</summary>
        private static bool IsInEventIdRange(string eventId, string from, string to)
        {
            return (string.IsNullOrEmpty(from) || string.Compare(eventId ?? string.Empty, from, StringComparison.OrdinalIgnoreCase) >= 0)
                   && (string.IsNullOrEmpty(to) || string.Compare(eventId ?? string.Empty, to, StringComparison.OrdinalIgnoreCase) <= 0);
        }

        private static bool IsInAmountRange(decimal amount, decimal? from, decimal? to)
        {
            return (!from.HasValue || amount >= from.Value) && (!to.HasValue || amount <= to.Value);
        }

        private static bool HasMemo(string text, string memo)
        {
            return string.IsNullOrEmpty(memo) || (text ?? string.Empty).IndexOf(memo, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region Find transactions (charges and payments)

        /// <summary>The invoice, and the payments, refunds and returns applied to it.</summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsBySaleEventID(int saleEventId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                var rows = SaleChargesPayments(ctx, new List<int> { saleEventId });
                return FilterChargesPayments(rows, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>
        /// The deposits paid on the sale order, and the invoices made from it with what was
        /// applied to them.
        /// </summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsBySaleOrderID(int saleOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEventLine> eventLines = ctx.GetTable<PBusinessEventLine>();
                var deposits = eventLines.OfType<PReceivePaymentToSaleOrderLine>().Where(l => l.SaleOrderId == saleOrderId)
                    .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var saleIds = events.OfType<PSaleEvent>().Where(s => s.SourceSaleOrderId == saleOrderId).Select(s => s.RecordID).ToList();

                var rows = LineChargesPayments(ctx, deposits, false).Concat(SaleChargesPayments(ctx, saleIds));
                return FilterChargesPayments(rows, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>The invoices dated in the range, both ends included, with what was applied to them.</summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByInvoiceDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                var from = dateFrom.Date;
                var to = dateTo.Date.AddDays(1);
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var saleIds = events.OfType<PSaleEvent>().Where(s => s.DateOccurred >= from && s.DateOccurred < to).Select(s => s.RecordID).ToList();
                return FilterChargesPayments(SaleChargesPayments(ctx, saleIds), sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>The bill, and the payments, refunds and returns applied to it.</summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByPurchaseEventID(int purchaseEventId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                var rows = PurchaseChargesPayments(ctx, new List<int> { purchaseEventId });
                return FilterChargesPayments(rows, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>
        /// The deposits paid on the purchase order, and the bills made from it with what was
        /// applied to them.
        /// </summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByPurchaseOrderID(int purchaseOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEventLine> eventLines = ctx.GetTable<PBusinessEventLine>();
                var deposits = eventLines.OfType<PPayBillToPurchaseOrderLine>().Where(l => l.PurchaseOrderId == purchaseOrderId)
                    .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var purchaseIds = events.OfType<PPurchaseEvent>().Where(p => p.SourcePurchaseOrderId == purchaseOrderId).Select(p => p.RecordID).ToList();

                var rows = LineChargesPayments(ctx, deposits, false).Concat(PurchaseChargesPayments(ctx, purchaseIds));
                return FilterChargesPayments(rows, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>The bills dated in the range, both ends included, with what was applied to them.</summary>
        public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByBillDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            using (var ctx = CreateEFDataContext())
            {
                var from = dateFrom.Date;
                var to = dateTo.Date.AddDays(1);
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var purchaseIds = events.OfType<PPurchaseEvent>().Where(p => p.DateOccurred >= from && p.DateOccurred < to).Select(p => p.RecordID).ToList();
                return FilterChargesPayments(PurchaseChargesPayments(ctx, purchaseIds), sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
            }
        }

        /// <summary>
        /// The sales as charges (with tax), then the payments and settled returns applied to them
        /// as payments and the refunds paid on them as charges.
        /// </summary>
        private List<FindTransactionChargesPayments> SaleChargesPayments(IEFPresentationContext ctx, List<int> saleIds)
        {
            IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
            IQueryable<PBusinessEventLine> eventLines = ctx.GetTable<PBusinessEventLine>();
            var sales = events.OfType<PSaleEvent>().Where(s => saleIds.Contains(s.RecordID)).ToList();
            var payments = eventLines.OfType<PReceivePaymentToSaleEventLine>().Where(l => l.SaleEventId != null && saleIds.Contains(l.SaleEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
            var returns = eventLines.OfType<PSettleSaleReturnToSaleEventLine>().Where(l => l.SaleEventId != null && saleIds.Contains(l.SaleEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
            var refunds = eventLines.OfType<PPayRefundForSaleEventLine>().Where(l => l.SaleEventId != null && saleIds.Contains(l.SaleEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));

            return EventChargesPayments(ctx, sales.Cast<PBaseTransferEvent>().ToList())
                .Concat(LineChargesPayments(ctx, payments.Concat(returns), false))
                .Concat(LineChargesPayments(ctx, refunds, true))
                .ToList();
        }

        /// <summary>
        /// The purchases as charges (with tax), then the payments and settled returns applied to
        /// them as payments and the refunds received on them as charges.
        /// </summary>
        private List<FindTransactionChargesPayments> PurchaseChargesPayments(IEFPresentationContext ctx, List<int> purchaseIds)
        {
            IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
            IQueryable<PBusinessEventLine> eventLines = ctx.GetTable<PBusinessEventLine>();
            var purchases = events.OfType<PPurchaseEvent>().Where(p => purchaseIds.Contains(p.RecordID)).ToList();
            var payments = eventLines.OfType<PPayBillToPurchaseEventLine>().Where(l => l.PurchaseEventId != null && purchaseIds.Contains(l.PurchaseEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
            var returns = eventLines.OfType<PSettlePurchaseReturnToPurchaseEventLine>().Where(l => l.PurchaseEventId != null && purchaseIds.Contains(l.PurchaseEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));
            var refunds = eventLines.OfType<PReceiveRefundForPurchaseEventLine>().Where(l => l.PurchaseEventId != null && purchaseIds.Contains(l.PurchaseEventId.Value))
                .ToList().Select(l => (Line: (PBusinessEventLine)l, ParentId: l.ParentBusinessEventId));

            return EventChargesPayments(ctx, purchases.Cast<PBaseTransferEvent>().ToList())
                .Concat(LineChargesPayments(ctx, payments.Concat(returns), false))
                .Concat(LineChargesPayments(ctx, refunds, true))
                .ToList();
        }

        /// <summary>
        /// One row a transfer event, its amount and tax together; an event without a journal
        /// transaction or an account is not listed.
        /// </summary>
        private IEnumerable<FindTransactionChargesPayments> EventChargesPayments(IEFPresentationContext ctx, List<PBaseTransferEvent> transferEvents)
        {
            var journals = FirstJournals(ctx, transferEvents.Select(e => e.RecordID));
            var accounts = Accounts(ctx, transferEvents.Select(e => e.AccountId));
            foreach (var transferEvent in transferEvents)
            {
                if (journals.TryGetValue(transferEvent.RecordID, out var journal) && transferEvent.AccountId.HasValue
                    && accounts.TryGetValue(transferEvent.AccountId.Value, out var account))
                {
                    yield return _chargesPaymentsMapper.FromTransferEventWithTax(transferEvent, journal, account, (SourceJournalType)journal.JournalType);
                }
            }
        }

        /// <summary>
        /// One row a line applied to an invoice or a bill, with the event that holds it; the payee
        /// is that event's card. A line whose event has no journal transaction or account is not
        /// listed.
        /// </summary>
        private IEnumerable<FindTransactionChargesPayments> LineChargesPayments(IEFPresentationContext ctx, IEnumerable<(PBusinessEventLine Line, int? ParentId)> lines, bool isCharge)
        {
            var lineList = lines.Where(l => l.ParentId.HasValue).ToList();
            var parentIds = lineList.Select(l => l.ParentId.Value).Distinct().ToList();
            IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
            var parents = events.OfType<PBaseTransferEvent>().Where(e => parentIds.Contains(e.RecordID)).ToList().ToDictionary(e => e.RecordID);
            var journals = FirstJournals(ctx, parentIds);
            var accounts = Accounts(ctx, parents.Values.Select(e => e.AccountId));
            var cardIds = parents.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value).Distinct().ToList();
            IQueryable<PCard> cardTable = ctx.GetTable<PCard>();
            var cards = cardTable.Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);

            foreach (var (line, parentId) in lineList)
            {
                if (!parents.TryGetValue(parentId.Value, out var parent) || !journals.TryGetValue(parent.RecordID, out var journal)
                    || !parent.AccountId.HasValue || !accounts.TryGetValue(parent.AccountId.Value, out var account))
                {
                    continue;
                }

                var payee = parent.CardId.HasValue && cards.TryGetValue(parent.CardId.Value, out var card) ? CardName(card.IsIndividual, card.Name, card.Name2, card.CompanyName) : string.Empty;
                yield return _chargesPaymentsMapper.FromEventLine(parent, journal, account, line, (SourceJournalType)journal.JournalType, isCharge, payee, TransactionSource(parent));
            }
        }

        private static int? TransactionSource(PBaseTransferEvent transferEvent)
        {
            switch (transferEvent)
            {
                case PReceivePaymentEvent receivePayment:
                    return receivePayment.TransactionSource;
                case PPayRefundEvent payRefund:
                    return payRefund.TransactionSource;
                case PCashPaymentEvent cashPayment:
                    return cashPayment.TransactionSource;
                default:
                    return null;
            }
        }

        /// <summary>The first journal transaction of each business event, by event id.</summary>
        private static Dictionary<int, PJournalTransaction> FirstJournals(IEFPresentationContext ctx, IEnumerable<int> eventIds)
        {
            var ids = eventIds.Distinct().ToList();
            IQueryable<PJournalTransaction> journals = ctx.GetTable<PJournalTransaction>();
            return journals.Where(j => j.BusinessEventId != null && ids.Contains(j.BusinessEventId.Value)).ToList()
                .GroupBy(j => j.BusinessEventId.Value)
                .ToDictionary(g => g.Key, g => g.OrderBy(j => j.RecordID).First());
        }

        private static Dictionary<int, PAccount> Accounts(IEFPresentationContext ctx, IEnumerable<int?> accountIds)
        {
            var ids = accountIds.Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            IQueryable<PAccount> accounts = ctx.GetTable<PAccount>();
            return accounts.Where(a => ids.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
        }

        private static IEnumerable<IFindTransactionChargesPayments> FilterChargesPayments(IEnumerable<FindTransactionChargesPayments> rows, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            return rows.Where(r => (!sourceJournalType.HasValue || r.SourceJournal == sourceJournalType.Value)
                                   && IsInPeriod13Option(r.IsPeriod13, period13Options)
                                   && IsInEventIdRange(r.EventIdentifier, eventIdFrom, eventIdTo)
                                   && IsInAmountRange(r.Charges + r.Payments, amountFrom, amountTo)
                                   && HasMemo(r.Memo, memo))
                .OrderBy(r => r.DateOccurred).ThenBy(r => r.BusinessEventId)
                .Cast<IFindTransactionChargesPayments>().ToList();
        }

        /// <summary>"Last, First" for an individual, the company name otherwise.</summary>
        private static string CardName(bool isIndividual, string name, string name2, string companyName)
        {
            if (!isIndividual)
            {
                return companyName;
            }

            return string.IsNullOrEmpty(name2) ? name : name + ", " + name2;
        }

        #endregion

        #region Electronic payments

        /// <summary>
        /// The payments of the kind that wait to be sent as electronic payments: those whose
        /// IsElectronicallyProcessed flag is false (null marks a payment that is not electronic).
        /// </summary>
        public IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(ElectronicPaymentTypes type)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var result = new List<PrepareElectronicPaymentSummary>();
                if (type == ElectronicPaymentTypes.All || type == ElectronicPaymentTypes.SpendMoney)
                {
                    result.AddRange(ElectronicPayments(events.OfType<PCashPaymentEvent>().Where(e => e.IsElectronicallyProcessed == false)));
                }

                if (type == ElectronicPaymentTypes.All || type == ElectronicPaymentTypes.PayBills)
                {
                    result.AddRange(ElectronicPayments(events.OfType<PPayBillEvent>().Where(e => e.IsElectronicallyProcessed == false)));
                }

                if (type == ElectronicPaymentTypes.All || type == ElectronicPaymentTypes.PayEmployees)
                {
                    result.AddRange(ElectronicPayments(events.OfType<PEmployeePaymentEvent>().Where(e => e.IsElectronicallyProcessed == false)));
                }

                return result.OrderBy(r => r.DateOccurred).ThenBy(r => r.BusinessEventId).Cast<IPrepareElectronicPaymentSummary>().ToList();
            }
        }

        /// <summary>The payments that the electronic payment event sent.</summary>
        public IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(int paymentEventID)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEventLine> lines = ctx.GetTable<PBusinessEventLine>();
                var paid = lines.OfType<PCashPaymentEventElectronicPaymentFromCashPaymentLine>().Where(l => l.ParentBusinessEventId == paymentEventID).Select(l => l.OriginalEventId).ToList()
                    .Concat(lines.OfType<PCashPaymentEventElectronicPaymentFromPayBillLine>().Where(l => l.ParentBusinessEventId == paymentEventID).Select(l => l.OriginalEventId).ToList())
                    .Concat(lines.OfType<PCashPaymentEventElectronicPaymentFromEmployeePaymentLine>().Where(l => l.ParentBusinessEventId == paymentEventID).Select(l => l.OriginalEventId).ToList())
                    .Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();

                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                return ElectronicPayments(events.OfType<PBaseTransferEvent>().Where(e => paid.Contains(e.RecordID)))
                    .OrderBy(r => r.DateOccurred).ThenBy(r => r.BusinessEventId).Cast<IPrepareElectronicPaymentSummary>().ToList();
            }
        }

        private static IEnumerable<PrepareElectronicPaymentSummary> ElectronicPayments<TEvent>(IQueryable<TEvent> payments) where TEvent : PBaseTransferEvent
        {
            return payments.Select(e => new
            {
                e.RecordID,
                e.Type,
                e.DateOccurred,
                e.Description,
                e.Memo,
                e.CardId,
                e.AccountId,
                Amount = e.CachedAmount + e.CachedTaxAmount,
                IsIndividual = (bool?)e.Card.IsIndividual,
                e.Card.Name,
                e.Card.Name2,
                e.Card.CompanyName
            }).ToList().Select(e => new PrepareElectronicPaymentSummary
            {
                BusinessEventId = e.RecordID,
                DomainType = BusinessEventMappings.GetType((BusinessEventDbTypeNumber)e.Type),
                DateOccurred = e.DateOccurred,
                EventIdentifier = e.Description,
                CardId = e.CardId,
                Payee = e.IsIndividual.HasValue ? CardName(e.IsIndividual.Value, e.Name, e.Name2, e.CompanyName) : string.Empty,
                Memo = e.Memo,
                AccountId = e.AccountId,
                Amount = e.Amount
            });
        }

        #endregion

        #region Checks on records

        public bool IsValidPurchaseOrder(int recordId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPurchaseOrder>().Any(o => o.RecordID == recordId);
            }
        }

        public bool IsValidPurchaseQuote(int recordId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPurchaseQuote>().Any(q => q.RecordID == recordId);
            }
        }

        public bool IsValidSaleOrder(int recordId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PSaleOrder>().Any(o => o.RecordID == recordId);
            }
        }

        public bool IsValidSaleQuote(int recordId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PSaleQuote>().Any(q => q.RecordID == recordId);
            }
        }

        /// <summary>A timesheet entry when isTimesheet is set, an activity slip otherwise.</summary>
        public bool IsValidTimesheetEntry(int recordId, bool isTimesheet)
        {
            using (var ctx = CreateEFDataContext())
            {
                return isTimesheet
                    ? ctx.GetTable<PTimesheetEntry>().Any(t => t.RecordID == recordId)
                    : ctx.GetTable<PActivitySlip>().Any(s => s.RecordID == recordId);
            }
        }

        /// <summary>Null when no business event has the id.</summary>
        public IBaseBusinessEventSummary GetBaseBusinessEventSummaryById(int id)
        {
            using (var ctx = CreateEFDataContext())
            {
                var businessEvent = ctx.GetTable<PBusinessEvent>().Where(e => e.RecordID == id)
                    .Select(e => new { e.RecordID, e.Type, e.DateOccurred, e.Description, e.Memo, e.IsEditable, e.IsDeletable, e.ReversalBusinessEventId })
                    .FirstOrDefault();
                if (businessEvent == null)
                {
                    return null;
                }

                return new BaseBusinessEventSummary
                {
                    Id = businessEvent.RecordID,
                    Type = businessEvent.Type,
                    BusinessDomainType = BusinessEventMappings.GetType((BusinessEventDbTypeNumber)businessEvent.Type),
                    DateOccurred = businessEvent.DateOccurred,
                    Description = businessEvent.Description,
                    Memo = businessEvent.Memo,
                    IsEditable = businessEvent.IsEditable,
                    IsDeletable = businessEvent.IsDeletable,
                    ReversalBusinessEventId = businessEvent.ReversalBusinessEventId
                };
            }
        }

        /// <summary>The ids of the card's transactions that are still in the company file.</summary>
        public int[] GetUnPurgeTransactionIdForCard(int cardId)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                return events.OfType<PBaseTransferEvent>().Where(e => e.CardId == cardId).OrderBy(e => e.RecordID).Select(e => e.RecordID).ToArray();
            }
        }

        /// <summary>
        /// True when a line of the bank deposit no longer has the event it banked (the event was
        /// removed after the deposit).
        /// </summary>
        public bool BankDepositOriginalEventIsNull(int businessEventId)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEventLine> lines = ctx.GetTable<PBusinessEventLine>();
                return lines.OfType<PCashReceiptEventBankDepositFromCashReceiptLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromCashPaymentLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromInventoryAdjustmentLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromBuildItemLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromGeneralAccountingLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromPayRefundLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromPayBillLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromPurchaseLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromReceivePaymentLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromSaleLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromReceiveRefundLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null)
                       || lines.OfType<PCashReceiptEventBankDepositFromTransferMoneyLine>().Any(l => l.ParentBusinessEventId == businessEventId && l.OriginalEventId == null);
            }
        }

        /// <summary>
        /// True when the business event has a journal transaction dated in the range (both ends
        /// included) in one of the journals (any journal when none is named), with a line on the
        /// account when one is given.
        /// </summary>
        public bool BusinessEventJournalExist(int businessEventId, DateTime dateFrom, DateTime dateTo, int? accountId, SourceJournalType[] sourceJournals)
        {
            using (var ctx = CreateEFDataContext())
            {
                var from = dateFrom.Date;
                var to = dateTo.Date.AddDays(1);
                IQueryable<PJournalTransaction> journals = ctx.GetTable<PJournalTransaction>()
                    .Where(j => j.BusinessEventId == businessEventId && j.DateOccurred >= from && j.DateOccurred < to);
                if (sourceJournals != null && sourceJournals.Length > 0)
                {
                    var journalTypes = sourceJournals.Select(s => (int)s).ToList();
                    journals = journals.Where(j => journalTypes.Contains(j.JournalType));
                }

                if (accountId.HasValue)
                {
                    journals = journals.Where(j => j.JournalLine.Any(l => l.AccountRecordId == accountId.Value));
                }

                return journals.Any();
            }
        }

        public bool JournalTransactionHasReconciledLineItemByBusinessId(int businessEventId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PJournalLine>().Any(l => l.JournalTransaction.BusinessEventId == businessEventId && l.ReconciledDate != null);
            }
        }

        /// <summary>
        /// Approved when a journal line of the event is matched to a bank feed transaction,
        /// reconciled when one has a reconciled date.
        /// </summary>
        public BusinessEventApprovedReconciledStatus GetBusinessEventApprovedReconciledStatus(int businessEventId)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PJournalLine> lines = ctx.GetTable<PJournalLine>();
                IQueryable<PBankFeedJournalLine> bankFeedLines = ctx.GetTable<PBankFeedJournalLine>();
                var results = (from line in lines
                               where line.JournalTransaction.BusinessEventId == businessEventId
                               from bankFeedLine in bankFeedLines.Where(b => b.JournalLineId == line.RecordID).DefaultIfEmpty()
                               select new GetBusinessEventApprovedReconciledStatusTempResult
                               {
                                   ReconciledDate = line.ReconciledDate,
                                   BankFeedTransactionId = bankFeedLine == null ? (int?)null : bankFeedLine.BankFeedTransactionId
                               }).ToList();

                var isApproved = results.Any(r => r.BankFeedTransactionId.HasValue);
                var isReconciled = results.Any(r => r.ReconciledDate.HasValue);
                if (isApproved && isReconciled)
                {
                    return BusinessEventApprovedReconciledStatus.ApprovedAndReconciled;
                }

                if (isApproved)
                {
                    return BusinessEventApprovedReconciledStatus.Approved;
                }

                return isReconciled ? BusinessEventApprovedReconciledStatus.Reconciled : BusinessEventApprovedReconciledStatus.None;
            }
        }

        /// <summary>
        /// The state of each business event named; null ids and ids of no event are left out.
        /// </summary>
        public IEnumerable<IBusinessEventStateSummary> GetBusinessEventsStateSummaryByIds(IList<int?> businessEventIdList)
        {
            var ids = (businessEventIdList ?? new List<int?>()).Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PJournalLine> lines = ctx.GetTable<PJournalLine>();
                return ctx.GetTable<PBusinessEvent>().Where(e => ids.Contains(e.RecordID))
                    .OrderBy(e => e.RecordID)
                    .Select(e => new BusinessEventStateSummary
                    {
                        Id = e.RecordID,
                        Type = e.Type,
                        IsEditable = e.IsEditable,
                        IsDeletable = e.IsDeletable,
                        IsReversed = e.ReversalBusinessEventId != null,
                        HasReconciledLines = lines.Any(l => l.JournalTransaction.BusinessEventId == e.RecordID && l.ReconciledDate != null)
                    }).Cast<IBusinessEventStateSummary>().ToList();
            }
        }

        #endregion

        #region Record id by UID

        public int? GetRecordIdByUid(Guid uid)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PBusinessEvent>().Where(e => e.UID == uid).Select(e => (int?)e.RecordID).FirstOrDefault();
            }
        }

        public int? GetPurchaseQuoteIdByUid(Guid uid)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPurchaseQuote>().Where(q => q.UID == uid).Select(q => (int?)q.RecordID).FirstOrDefault();
            }
        }

        public int? GetPurchaseOrderIdByUid(Guid uid)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPurchaseOrder>().Where(o => o.UID == uid).Select(o => (int?)o.RecordID).FirstOrDefault();
            }
        }

        public int? GetSaleQuoteIdByUid(Guid uid)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PSaleQuote>().Where(q => q.UID == uid).Select(q => (int?)q.RecordID).FirstOrDefault();
            }
        }

        public int? GetSaleOrderIdByUid(Guid uid)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PSaleOrder>().Where(o => o.UID == uid).Select(o => (int?)o.RecordID).FirstOrDefault();
            }
        }

        #endregion

        #region Open sales and purchases

        /// <summary>The invoices with a balance due: amount and tax less what was applied.</summary>
        public IEnumerable<IOpenSaleList> GetOpenSaleEvents()
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                return events.OfType<PSaleEvent>()
                    .Where(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount != 0)
                    .OrderBy(s => s.DateOccurred).ThenBy(s => s.RecordID)
                    .Select(s => new
                    {
                        s.RecordID, s.CardId, s.Description, s.DateOccurred, s.PromisedDate, s.Memo,
                        Amount = s.CachedAmount + s.CachedTaxAmount, s.AppliedAmount,
                        IsIndividual = (bool?)s.Card.IsIndividual, s.Card.Name, s.Card.Name2, s.Card.CompanyName
                    }).ToList()
                    .Select(s => new OpenSaleList
                    {
                        Id = s.RecordID,
                        CardId = s.CardId,
                        CardName = s.IsIndividual.HasValue ? CardName(s.IsIndividual.Value, s.Name, s.Name2, s.CompanyName) : string.Empty,
                        InvoiceNumber = s.Description,
                        DateOccurred = s.DateOccurred,
                        PromisedDate = s.PromisedDate,
                        Memo = s.Memo,
                        Amount = s.Amount,
                        BalanceDue = s.Amount - s.AppliedAmount
                    }).Cast<IOpenSaleList>().ToList();
            }
        }

        /// <summary>The bills with a balance due: amount and tax less what was applied.</summary>
        public IEnumerable<IOpenPurchaseList> GetOpenPurchaseEvents()
        {
            return OpenPurchases(DateTime.Today, false);
        }

        /// <summary>
        /// The open bills whose early payment discount can still be taken (today included), with
        /// the date it expires and the discount on the balance due.
        /// </summary>
        public IEnumerable<IOpenPurchaseList> GetExpiringDiscounts()
        {
            return OpenPurchases(DateTime.Today, true);
        }

        private IEnumerable<IOpenPurchaseList> OpenPurchases(DateTime today, bool withDiscountOnly)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBusinessEvent> events = ctx.GetTable<PBusinessEvent>();
                var rows = events.OfType<PPurchaseEvent>()
                    .Where(p => p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount != 0)
                    .OrderBy(p => p.DateOccurred).ThenBy(p => p.RecordID)
                    .Select(p => new
                    {
                        p.RecordID, p.CardId, p.Description, p.DateOccurred, p.PromisedDate, p.Memo,
                        Amount = p.CachedAmount + p.CachedTaxAmount, p.AppliedAmount,
                        IsIndividual = (bool?)p.Card.IsIndividual, p.Card.Name, p.Card.Name2, p.Card.CompanyName,
                        DiscountDays = (int?)p.Term.NumberOfDaysForDiscount,
                        DiscountRate = (double?)p.Term.DiscountForEarlyPayment
                    }).ToList();

                var result = new List<IOpenPurchaseList>();
                foreach (var p in rows)
                {
                    var balanceDue = p.Amount - p.AppliedAmount;
                    var hasDiscount = p.DiscountRate.GetValueOrDefault() > 0 && p.DiscountDays.HasValue
                                      && p.DateOccurred.Date.AddDays(p.DiscountDays.Value) >= today.Date;
                    if (withDiscountOnly && !hasDiscount)
                    {
                        continue;
                    }

                    result.Add(new OpenPurchaseList
                    {
                        Id = p.RecordID,
                        CardId = p.CardId,
                        CardName = p.IsIndividual.HasValue ? CardName(p.IsIndividual.Value, p.Name, p.Name2, p.CompanyName) : string.Empty,
                        PurchaseNumber = p.Description,
                        DateOccurred = p.DateOccurred,
                        PromisedDate = p.PromisedDate,
                        Memo = p.Memo,
                        Amount = p.Amount,
                        BalanceDue = balanceDue,
                        DiscountDate = hasDiscount ? p.DateOccurred.Date.AddDays(p.DiscountDays.Value) : (DateTime?)null,
                        DiscountAmount = hasDiscount ? Math.Round(balanceDue * (decimal)p.DiscountRate.Value / 100m, 2) : 0m
                    });
                }

                return result;
            }
        }

        /// <summary>Every sale order; the balance due is amount and tax less what was paid on it.</summary>
        public IEnumerable<ISaleOrderList> GetSaleOrders()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PSaleOrder>()
                    .OrderBy(o => o.DateOccurred).ThenBy(o => o.RecordID)
                    .Select(o => new
                    {
                        o.RecordID, o.CardId, o.Description, o.DateOccurred, o.PromisedDate, o.Memo,
                        Amount = o.CachedAmount + o.CachedTaxAmount, o.AllocatedAmount,
                        IsIndividual = (bool?)o.Card.IsIndividual, o.Card.Name, o.Card.Name2, o.Card.CompanyName
                    }).ToList()
                    .Select(o => new SaleOrderList
                    {
                        Id = o.RecordID,
                        CardId = o.CardId,
                        CardName = o.IsIndividual.HasValue ? CardName(o.IsIndividual.Value, o.Name, o.Name2, o.CompanyName) : string.Empty,
                        OrderNumber = o.Description,
                        DateOccurred = o.DateOccurred,
                        PromisedDate = o.PromisedDate,
                        Memo = o.Memo,
                        Amount = o.Amount,
                        AllocatedAmount = o.AllocatedAmount,
                        BalanceDue = o.Amount - o.AllocatedAmount
                    }).Cast<ISaleOrderList>().ToList();
            }
        }

        /// <summary>Every purchase order; the balance due is amount and tax less what was paid on it.</summary>
        public IEnumerable<IPurchaseOrderList> GetPurchaseOrders()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPurchaseOrder>()
                    .OrderBy(o => o.DateOccurred).ThenBy(o => o.RecordID)
                    .Select(o => new
                    {
                        o.RecordID, o.CardId, o.Description, o.DateOccurred, o.PromisedDate, o.Memo,
                        Amount = o.CachedAmount + o.CachedTaxAmount, o.AllocatedAmount,
                        IsIndividual = (bool?)o.Card.IsIndividual, o.Card.Name, o.Card.Name2, o.Card.CompanyName
                    }).ToList()
                    .Select(o => new PurchaseOrderList
                    {
                        Id = o.RecordID,
                        CardId = o.CardId,
                        CardName = o.IsIndividual.HasValue ? CardName(o.IsIndividual.Value, o.Name, o.Name2, o.CompanyName) : string.Empty,
                        OrderNumber = o.Description,
                        DateOccurred = o.DateOccurred,
                        PromisedDate = o.PromisedDate,
                        Memo = o.Memo,
                        Amount = o.Amount,
                        AllocatedAmount = o.AllocatedAmount,
                        BalanceDue = o.Amount - o.AllocatedAmount
                    }).Cast<IPurchaseOrderList>().ToList();
            }
        }

        #endregion

        #region Recurring transactions

        public IEnumerable<IScheduleList> GetRecurringTransactions()
        {
            return Schedules(a => true);
        }

        /// <summary>Every recurring transaction but the sales and purchases (invoices, orders and quotes).</summary>
        public IEnumerable<IScheduleList> GetRecurringTransactionsExceptSalesPurchases()
        {
            return Schedules(a => !IsSale(a) && !IsPurchase(a));
        }

        /// <summary>The recurring sales: invoices, orders and quotes.</summary>
        public IEnumerable<IScheduleList> GetRecurringSales()
        {
            return Schedules(IsSale);
        }

        /// <summary>The recurring purchases: bills, orders and quotes.</summary>
        public IEnumerable<IScheduleList> GetRecurringPurchases()
        {
            return Schedules(IsPurchase);
        }

        public IEnumerable<IScheduleList> GetRecurringGeneralAccounting()
        {
            return Schedules(a => a is PCreateGeneralAccountingEventFromTemplateAction);
        }

        public IEnumerable<IScheduleList> GetRecurringTransferMoney()
        {
            return Schedules(a => a is PCreateTransferMoneyEventFromTemplateAction);
        }

        public IEnumerable<IScheduleList> GetRecurringCashPayments()
        {
            return Schedules(a => a is PCreateCashPaymentEventFromTemplateAction);
        }

        public IEnumerable<IScheduleList> GetRecurringCashReceipts()
        {
            return Schedules(a => a is PCreateCashReceiptEventFromTemplateAction);
        }

        /// <summary>
        /// The recurring transactions due on or before the date that remind the user: actions
        /// that notify and are for that user or for every user.
        /// </summary>
        public IEnumerable<IScheduleList> GetDueReminders(DateTime dueDate, int userId)
        {
            var due = dueDate.Date.AddDays(1);
            return Schedules(a => a.NotifyUser && (a.UserId == null || a.UserId == userId))
                .Cast<ScheduleList>()
                .Where(s => s.NextDue < due)
                .Cast<IScheduleList>().ToList();
        }

        /// <summary>
        /// What the recurring cash receipts due in the range (both ends included) bring in: the
        /// template amount of each whose next due date falls in it.
        /// </summary>
        public decimal GetTotalRecurringCashReceipt(DateTime startDate, DateTime endDate)
        {
            return TotalDue(GetRecurringCashReceipts(), startDate, endDate);
        }

        /// <summary>What the recurring cash payments due in the range (both ends included) pay out.</summary>
        public decimal GetTotalRecurringCashPayment(DateTime startDate, DateTime endDate)
        {
            return TotalDue(GetRecurringCashPayments(), startDate, endDate);
        }

        private static decimal TotalDue(IEnumerable<IScheduleList> schedules, DateTime startDate, DateTime endDate)
        {
            var from = startDate.Date;
            var to = endDate.Date.AddDays(1);
            return schedules.Cast<ScheduleList>().Where(s => s.NextDue >= from && s.NextDue < to).Sum(s => s.TemplateAmount);
        }

        public IEnumerable<int> GetSchedulesByEventTemplateId(int templateId)
        {
            return ScheduleIds(a =>
                (a as PCreateSaleEventFromTemplateAction)?.EventTemplateId == templateId
                || (a as PCreatePurchaseEventFromTemplateAction)?.EventTemplateId == templateId
                || (a as PCreateCashReceiptEventFromTemplateAction)?.EventTemplateId == templateId
                || (a as PCreateCashPaymentEventFromTemplateAction)?.EventTemplateId == templateId
                || (a as PCreateGeneralAccountingEventFromTemplateAction)?.EventTemplateId == templateId);
        }

        public IEnumerable<int> GetSchedulesBySaleOrderTemplateId(int templateId)
        {
            return ScheduleIds(a => (a as PCreateSaleOrderFromTemplateAction)?.SaleOrderTemplateId == templateId);
        }

        public IEnumerable<int> GetSchedulesBySaleQuoteTemplateId(int templateId)
        {
            return ScheduleIds(a => (a as PCreateSaleQuoteFromTemplateAction)?.SaleQuoteTemplateId == templateId);
        }

        public IEnumerable<int> GetSchedulesByPurchaseOrderTemplateId(int templateId)
        {
            return ScheduleIds(a => (a as PCreatePurchaseOrderFromTemplateAction)?.PurchaseOrderTemplateId == templateId);
        }

        public IEnumerable<int> GetSchedulesByPurchaseQuoteTemplateId(int templateId)
        {
            return ScheduleIds(a => (a as PCreatePurchaseQuoteFromTemplateAction)?.PurchaseQuoteTemplateId == templateId);
        }

        public IEnumerable<int> GetSchedulesByTransferMoneyTemplateId(int templateId)
        {
            return ScheduleIds(a => (a as PCreateTransferMoneyEventFromTemplateAction)?.EventTemplateId == templateId);
        }

        private static bool IsSale(PAction action)
        {
            return action is PCreateSaleEventFromTemplateAction || action is PCreateSaleOrderFromTemplateAction || action is PCreateSaleQuoteFromTemplateAction;
        }

        private static bool IsPurchase(PAction action)
        {
            return action is PCreatePurchaseEventFromTemplateAction || action is PCreatePurchaseOrderFromTemplateAction || action is PCreatePurchaseQuoteFromTemplateAction;
        }

        private IEnumerable<int> ScheduleIds(Func<PAction, bool> actionFilter)
        {
            return Schedules(actionFilter).Cast<ScheduleList>().Select(s => s.RecordId).Distinct().ToList();
        }

        /// <summary>
        /// The schedules whose action the filter keeps, one row a schedule and action, by next
        /// due date. The template that the action creates from gives the amount, account and
        /// card.
        /// </summary>
        private List<IScheduleList> Schedules(Func<PAction, bool> actionFilter)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PScheduleAction> scheduleActions = ctx.GetTable<PScheduleAction>();
                IQueryable<PSchedule> scheduleTable = ctx.GetTable<PSchedule>();
                IQueryable<PAction> actionTable = ctx.GetTable<PAction>();
                var pairs = (from scheduleAction in scheduleActions
                             join schedule in scheduleTable on scheduleAction.ScheduleId equals schedule.RecordID
                             join action in actionTable on scheduleAction.ActionId equals action.RecordID
                             select new { schedule, action }).ToList()
                    .Where(p => actionFilter(p.action)).ToList();
                if (pairs.Count == 0)
                {
                    return new List<IScheduleList>();
                }

                IQueryable<PBusinessEventTemplate> eventTemplateTable = ctx.GetTable<PBusinessEventTemplate>();
                var eventTemplates = eventTemplateTable.ToList().ToDictionary(t => t.RecordID);
                IQueryable<PSaleOrderTemplate> saleOrderTemplates = ctx.GetTable<PSaleOrderTemplate>();
                var saleOrders = saleOrderTemplates.ToList().ToDictionary(t => t.RecordID);
                IQueryable<PSaleQuoteTemplate> saleQuoteTemplates = ctx.GetTable<PSaleQuoteTemplate>();
                var saleQuotes = saleQuoteTemplates.ToList().ToDictionary(t => t.RecordID);
                IQueryable<PPurchaseOrderTemplate> purchaseOrderTemplates = ctx.GetTable<PPurchaseOrderTemplate>();
                var purchaseOrders = purchaseOrderTemplates.ToList().ToDictionary(t => t.RecordID);
                IQueryable<PPurchaseQuoteTemplate> purchaseQuoteTemplates = ctx.GetTable<PPurchaseQuoteTemplate>();
                var purchaseQuotes = purchaseQuoteTemplates.ToList().ToDictionary(t => t.RecordID);

                var result = new List<IScheduleList>();
                foreach (var pair in pairs.OrderBy(p => p.schedule.NextDue).ThenBy(p => p.schedule.RecordID))
                {
                    var periodic = pair.schedule as PPeriodicSchedule;
                    var row = new ScheduleList
                    {
                        RecordId = pair.schedule.RecordID,
                        ActionId = pair.action.RecordID,
                        Name = pair.schedule.Name,
                        Frequency = periodic?.Frequency,
                        NextDue = pair.schedule.NextDue,
                        LastDue = periodic?.LastDue,
                        UserId = pair.action.UserId,
                        NotifyUser = pair.action.NotifyUser
                    };

                    switch (pair.action)
                    {
                        case PCreateSaleEventFromTemplateAction a:
                            SetEventTemplate(row, "Sale", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreatePurchaseEventFromTemplateAction a:
                            SetEventTemplate(row, "Purchase", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreateCashReceiptEventFromTemplateAction a:
                            SetEventTemplate(row, "CashReceipt", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreateCashPaymentEventFromTemplateAction a:
                            SetEventTemplate(row, "CashPayment", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreateGeneralAccountingEventFromTemplateAction a:
                            SetEventTemplate(row, "GeneralAccounting", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreateTransferMoneyEventFromTemplateAction a:
                            SetEventTemplate(row, "TransferMoney", a.EventTemplateId, eventTemplates);
                            break;
                        case PCreateSaleOrderFromTemplateAction a:
                            SetOrderTemplate(row, "SaleOrder", a.SaleOrderTemplateId, saleOrders.TryGetValue(a.SaleOrderTemplateId, out var so) ? (so.Amount, so.CardId) : ((decimal, int?)?)null);
                            break;
                        case PCreateSaleQuoteFromTemplateAction a:
                            SetOrderTemplate(row, "SaleQuote", a.SaleQuoteTemplateId, saleQuotes.TryGetValue(a.SaleQuoteTemplateId, out var sq) ? (sq.Amount, sq.CardId) : ((decimal, int?)?)null);
                            break;
                        case PCreatePurchaseOrderFromTemplateAction a:
                            SetOrderTemplate(row, "PurchaseOrder", a.PurchaseOrderTemplateId, purchaseOrders.TryGetValue(a.PurchaseOrderTemplateId, out var po) ? (po.Amount, po.CardId) : ((decimal, int?)?)null);
                            break;
                        case PCreatePurchaseQuoteFromTemplateAction a:
                            SetOrderTemplate(row, "PurchaseQuote", a.PurchaseQuoteTemplateId, purchaseQuotes.TryGetValue(a.PurchaseQuoteTemplateId, out var pq) ? (pq.Amount, pq.CardId) : ((decimal, int?)?)null);
                            break;
                        default:
                            row.TransactionType = pair.action.Description;
                            break;
                    }

                    result.Add(row);
                }

                return result;
            }
        }

        private static void SetEventTemplate(ScheduleList row, string transactionType, int templateId, IDictionary<int, PBusinessEventTemplate> templates)
        {
            row.TransactionType = transactionType;
            row.TemplateId = templateId;
            if (!templates.TryGetValue(templateId, out var template))
            {
                return;
            }

            if (template is PBaseTransferEventTemplate transferTemplate)
            {
                row.TemplateAmount = transferTemplate.Amount.GetValueOrDefault();
                row.CardRecordId = transferTemplate.CardId;
            }

            switch (template)
            {
                case PCashReceiptEventTemplate receipt:
                    row.AccountId = receipt.AccountId;
                    break;
                case PCashPaymentEventTemplate payment:
                    row.AccountId = payment.AccountId;
                    break;
                case PTransferMoneyEventTemplate transfer:
                    row.AccountId = transfer.AccountId;
                    break;
            }
        }

        private static void SetOrderTemplate(ScheduleList row, string transactionType, int templateId, (decimal Amount, int? CardId)? template)
        {
            row.TransactionType = transactionType;
            row.TemplateId = templateId;
            if (template.HasValue)
            {
                row.TemplateAmount = template.Value.Amount;
                row.CardRecordId = template.Value.CardId;
            }
        }

        #endregion

        #region Alerts

        /// <summary>
        /// The inventoried items whose quantity on hand is below their restocking level, inactive
        /// items included.
        /// </summary>
        public IEnumerable<IStockAlertList> GetStockAlert()
        {
            return StockAlert(false);
        }

        /// <summary>The stock alert of the active items only.</summary>
        public IEnumerable<IStockAlertList> GetActiveStockAlertData()
        {
            return StockAlert(true);
        }

        private IEnumerable<IStockAlertList> StockAlert(bool activeOnly)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PInventoriedItem> items = ctx.GetTable<PInventoriedItem>()
                    .Where(i => i.MinimumLevelForReinventoryAlert != null && i.QuantityOnHandForPurchases < i.MinimumLevelForReinventoryAlert);
                if (activeOnly)
                {
                    items = items.Where(i => !i.Item.IsInactive);
                }

                return items.OrderBy(i => i.Item.ItemNumber)
                    .Select(i => new StockAlertList
                    {
                        ItemId = i.ItemId,
                        ItemNumber = i.Item.ItemNumber,
                        ItemName = i.Item.ItemName,
                        IsActive = !i.Item.IsInactive,
                        OnHand = i.QuantityOnHandForPurchases,
                        MinimumLevel = i.MinimumLevelForReinventoryAlert.Value,
                        DefaultReorderQuantity = i.DefaultReorderQuantity,
                        Shortfall = i.MinimumLevelForReinventoryAlert.Value - i.QuantityOnHandForPurchases
                    }).Cast<IStockAlertList>().ToList();
            }
        }

        /// <summary>
        /// The cards whose latest contact log asks for a new contact on or before today.
        /// </summary>
        public IEnumerable<IContactAlertList> GetContactAlert()
        {
            using (var ctx = CreateEFDataContext())
            {
                var logs = ctx.GetTable<PContactLog>()
                    .Select(l => new
                    {
                        l.RecordID, l.CardRecordId, l.ContactDate, l.NextContactDate, l.Notes,
                        l.Card.CardIdentifier, l.Card.CardType, l.Card.IsIndividual, l.Card.Name, l.Card.Name2, l.Card.CompanyName
                    }).ToList();

                var today = DateTime.Today;
                return logs.GroupBy(l => l.CardRecordId)
                    .Select(g => g.OrderByDescending(l => l.ContactDate).ThenByDescending(l => l.RecordID).First())
                    .Where(l => l.NextContactDate.HasValue && l.NextContactDate.Value.Date <= today)
                    .OrderBy(l => l.NextContactDate)
                    .Select(l => new ContactAlertList
                    {
                        CardId = l.CardRecordId,
                        CardIdentifier = l.CardIdentifier,
                        Name = CardName(l.IsIndividual, l.Name, l.Name2, l.CompanyName),
                        CardType = l.CardType,
                        LastContactDate = l.ContactDate,
                        RecontactDate = l.NextContactDate.Value,
                        Notes = l.Notes
                    }).Cast<IContactAlertList>().ToList();
            }
        }

        #endregion

        #region Reconciliation

        /// <summary>
        /// The account's journal lines that are neither reconciled nor matched to a bank feed
        /// transaction, dated in the filter's range (both ends included); a debit is a deposit.
        /// </summary>
        public IEnumerable<IBankFeedsFindTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.BankFeeds.IBankFeedsFindTransactionFilter filter)
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PBankFeedJournalLine> bankFeedLines = ctx.GetTable<PBankFeedJournalLine>();
                var lines = ctx.GetTable<PJournalLine>()
                    .Where(l => l.AccountRecordId == filter.AccountId && l.ReconciledDate == null && !bankFeedLines.Any(b => b.JournalLineId == l.RecordID));
                if (filter.DateFrom.HasValue)
                {
                    var from = filter.DateFrom.Value.Date;
                    lines = lines.Where(l => l.JournalTransaction.DateOccurred >= from);
                }

                if (filter.DateTo.HasValue)
                {
                    var to = filter.DateTo.Value.Date.AddDays(1);
                    lines = lines.Where(l => l.JournalTransaction.DateOccurred < to);
                }

                return lines.OrderBy(l => l.JournalTransaction.DateOccurred).ThenBy(l => l.RecordID)
                    .Select(l => new BankFeedsFindTransactionJournalLineSummary
                    {
                        JournalLineId = l.RecordID,
                        JournalTransactionId = l.JournalTransaction.RecordID,
                        BusinessEventId = l.JournalTransaction.BusinessEventId,
                        DateOccurred = l.JournalTransaction.DateOccurred,
                        EventIdentifier = l.JournalTransaction.EventIdentifier,
                        Memo = l.JournalTransaction.BusinessEvent.Memo ?? l.Description,
                        SourceJournal = (SourceJournalType)l.JournalTransaction.JournalType,
                        Deposit = l.IsCredit ? 0 : l.Amount,
                        Withdrawal = l.IsCredit ? l.Amount : 0
                    }).Cast<IBankFeedsFindTransactionJournalLineSummary>().ToList();
            }
        }

        /// <summary>
        /// The account's unreconciled journal lines dated on or before the statement date; a
        /// debit is a deposit.
        /// </summary>
        public IEnumerable<IReconcileTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.Entities.IReconcileAccountsFilter filter)
        {
            using (var ctx = CreateEFDataContext())
            {
                var to = filter.StatementDate.Date.AddDays(1);
                return ctx.GetTable<PJournalLine>()
                    .Where(l => l.AccountRecordId == filter.AccountId && l.ReconciledDate == null && l.JournalTransaction.DateOccurred < to)
                    .OrderBy(l => l.JournalTransaction.DateOccurred).ThenBy(l => l.RecordID)
                    .Select(l => new ReconcileTransactionJournalLineSummary
                    {
                        JournalLineId = l.RecordID,
                        JournalTransactionId = l.JournalTransaction.RecordID,
                        BusinessEventId = l.JournalTransaction.BusinessEventId,
                        DateOccurred = l.JournalTransaction.DateOccurred,
                        EventIdentifier = l.JournalTransaction.EventIdentifier,
                        Memo = l.JournalTransaction.BusinessEvent.Memo ?? l.Description,
                        SourceJournal = (SourceJournalType)l.JournalTransaction.JournalType,
                        Deposit = l.IsCredit ? 0 : l.Amount,
                        Withdrawal = l.IsCredit ? l.Amount : 0,
                        Cleared = l.Cleared
                    }).Cast<IReconcileTransactionJournalLineSummary>().ToList();
            }
        }

        #endregion

        #region Lists

        public IEnumerable<ICategorySummary> GetCategorySummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PCategory>().OrderBy(c => c.CategoryNumber)
                    .Select(c => new CategorySummary
                    {
                        Id = c.RecordID,
                        CategoryNumber = c.CategoryNumber,
                        CategoryName = c.CategoryName,
                        Description = c.CategoryDescription,
                        IsActive = !c.IsInactive
                    }).Cast<ICategorySummary>().ToList();
            }
        }

        /// <summary>The jobs linked to the customer card.</summary>
        public IEnumerable<ICardJob> GetCardJobs(int cardId)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PJob>().Where(j => j.CustomerCardId == cardId).OrderBy(j => j.Identifier)
                    .Select(j => new CardJob
                    {
                        JobId = j.RecordID,
                        Identifier = j.Identifier,
                        Name = j.Name,
                        IsHeader = j.IsHeader,
                        IsActive = j.IsActive,
                        CardId = cardId
                    }).Cast<ICardJob>().ToList();
            }
        }

        public IEnumerable<IJobSummary> GetJobSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PJob>().OrderBy(j => j.Identifier)
                    .Select(j => new JobSummary
                    {
                        Id = j.RecordID,
                        Identifier = j.Identifier,
                        Name = j.Name,
                        Description = j.Description,
                        IsHeader = j.IsHeader,
                        IsActive = j.IsActive,
                        ParentId = j.ParentPtr,
                        CustomerCardId = j.CustomerCardId,
                        IsTrackReimbursements = j.IsTrackReimbursements,
                        PercentCompleted = j.PercentCompleted
                    }).Cast<IJobSummary>().ToList();
            }
        }

        /// <summary>
        /// The spend money lines charged to the job, when the job tracks reimbursements, that are
        /// (or are not yet) reimbursed.
        /// </summary>
        public IEnumerable<IJobReimburseSummary> GetJobReimburseSummary(int jobId, bool isReimbursed)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ReimbursableLines(ctx, isReimbursed).Where(l => l.JobId == jobId)
                    .OrderBy(l => l.BusinessEvent.DateOccurred).ThenBy(l => l.RecordID)
                    .Select(l => new JobReimburseSummary
                    {
                        BusinessEventLineId = l.RecordID,
                        BusinessEventId = l.BusinessEvent.RecordID,
                        DateOccurred = l.BusinessEvent.DateOccurred,
                        EventIdentifier = l.BusinessEvent.Description,
                        Memo = l.Description ?? l.BusinessEvent.Memo,
                        JobId = l.JobId.Value,
                        JobIdentifier = l.Job.Identifier,
                        CustomerCardId = l.Job.CustomerCardId,
                        Amount = l.Amount ?? 0,
                        IsReimbursed = l.IsReimbursed
                    }).Cast<IJobReimburseSummary>().ToList();
            }
        }

        /// <summary>
        /// The spend money lines charged to the customer's jobs that track reimbursements, that
        /// are (or are not yet) reimbursed.
        /// </summary>
        public IEnumerable<ICustomerReimburseSummary> GetCustomerReimburseSummary(int cardId, bool isReimbursed)
        {
            using (var ctx = CreateEFDataContext())
            {
                return ReimbursableLines(ctx, isReimbursed).Where(l => l.Job.CustomerCardId == cardId)
                    .OrderBy(l => l.BusinessEvent.DateOccurred).ThenBy(l => l.RecordID)
                    .Select(l => new CustomerReimburseSummary
                    {
                        BusinessEventLineId = l.RecordID,
                        BusinessEventId = l.BusinessEvent.RecordID,
                        DateOccurred = l.BusinessEvent.DateOccurred,
                        EventIdentifier = l.BusinessEvent.Description,
                        Memo = l.Description ?? l.BusinessEvent.Memo,
                        JobId = l.JobId.Value,
                        JobIdentifier = l.Job.Identifier,
                        CardId = cardId,
                        Amount = l.Amount ?? 0,
                        IsReimbursed = l.IsReimbursed
                    }).Cast<ICustomerReimburseSummary>().ToList();
            }
        }

        private static IQueryable<PCashPaymentEventLineBase> ReimbursableLines(IEFPresentationContext ctx, bool isReimbursed)
        {
            IQueryable<PBusinessEventLine> lines = ctx.GetTable<PBusinessEventLine>();
            return lines.OfType<PCashPaymentEventLineBase>()
                .Where(l => l.JobId != null && l.Job.IsTrackReimbursements && l.IsReimbursed == isReimbursed && l.ParentBusinessEventId != null);
        }

        public IEnumerable<ICustomFormSummary> GetCustomFormSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PCustomForm>().OrderBy(f => f.FormName)
                    .Select(f => new CustomFormSummary
                    {
                        Id = f.RecordID,
                        FormName = f.FormName,
                        Description = f.Description,
                        FormCategory = f.FormCategory,
                        FormSubCategory = f.FormSubCategory,
                        FormTemplateType = f.FormTemplateType,
                        CreatedDate = f.CreatedDate
                    }).Cast<ICustomFormSummary>().ToList();
            }
        }

        public IEnumerable<ITaxCodeSummary> GetTaxCodeSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PTaxCode>().OrderBy(t => t.Code)
                    .Select(t => new TaxCodeSummary
                    {
                        Id = t.RecordID,
                        Code = t.Code,
                        Description = t.Description,
                        Rate = t.Rate,
                        TaxCodeType = t.TaxCodeType,
                        IsSystem = t.IsSystem
                    }).Cast<ITaxCodeSummary>().ToList();
            }
        }

        public IEnumerable<IShippingMethodSummary> GetShippingMethodSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PShippingMethod>().OrderBy(s => s.Description)
                    .Select(s => new ShippingMethodSummary { Id = s.RecordID, Description = s.Description })
                    .Cast<IShippingMethodSummary>().ToList();
            }
        }

        public IEnumerable<ICommentSummary> GetCommentSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PComment>().OrderBy(c => c.Title)
                    .Select(c => new CommentSummary { Id = c.RecordID, Title = c.Title, Description = c.Description })
                    .Cast<ICommentSummary>().ToList();
            }
        }

        public IEnumerable<IReferralSourceSummary> GetReferralSourceSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PReferralSource>().OrderBy(r => r.Description)
                    .Select(r => new ReferralSourceSummary { Id = r.RecordID, Description = r.Description })
                    .Cast<IReferralSourceSummary>().ToList();
            }
        }

        public IEnumerable<IPaymentMethodSummary> GetPaymentMethodSummary()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPaymentMethod>().OrderBy(p => p.Description)
                    .Select(p => new PaymentMethodSummary { Id = p.RecordID, Description = p.Description })
                    .Cast<IPaymentMethodSummary>().ToList();
            }
        }

        public IEnumerable<IPaymentMethodList> GetPaymentMethodList()
        {
            using (var ctx = CreateEFDataContext())
            {
                return ctx.GetTable<PPaymentMethod>().OrderBy(p => p.RecordID)
                    .Select(p => new PaymentMethodList { Id = p.RecordID, Description = p.Description, MethodType = p.MethodType })
                    .Cast<IPaymentMethodList>().ToList();
            }
        }

        public IEnumerable<IReportBatchSummary> GetReportBatchSummaryList()
        {
            using (var ctx = CreateEFDataContext())
            {
                IQueryable<PReportBatchLine> batchLines = ctx.GetTable<PReportBatchLine>();
                return ctx.GetTable<PReportBatch>().OrderBy(b => b.BatchName)
                    .Select(b => new ReportBatchSummary
                    {
                        Id = b.RecordID,
                        BatchName = b.BatchName,
                        ReportCount = batchLines.Count(l => l.BatchId == b.RecordID)
                    }).Cast<IReportBatchSummary>().ToList();
            }
        }

        #endregion
    }
}
