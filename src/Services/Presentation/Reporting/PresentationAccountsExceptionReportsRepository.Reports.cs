/*
 * Builds four kinds of accounts exception report, with each public method opening its own data
 * context. The future dated and deposit rows are queried and then mapped to report rows in memory.
 * The inventory reconciliation builds a header that compares the value of items on hand with the
 * balances of the linked inventory asset accounts. It then lists lines posted to those accounts by
 * events outside InventoryEventTypes, each row pointing at that header. The sale and purchase
 * prepaid reports share GetPrepaid, which sums, for each event dated in the range, the payment
 * lines dated before that event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The future dated, deposit, inventory value and prepaid exception reports.
    /// </summary>
    public partial class PresentationAccountsExceptionReportsRepository
    {
        /// <summary>The event types that keep an inventory asset account: purchases, sales, receipts, builds, adjustments and returns.</summary>
        private static readonly int[] InventoryEventTypes = { 6, 7, 8, 9, 10, 13, 16 };

        /// <summary>
        /// Every transaction dated after the date (period 13 entries only with the option that
        /// takes them), with its card and amount.
        /// </summary>
        public IEnumerable<IRptExceptionsFutureDatedTransactions> GetExceptionsFutureDatedTransactions(DateTime asAt, Period13Options option)
        {
            // Transactions count as future dated from the start of the day after asAt, so anything
            // dated on asAt itself is left out.
            var after = asAt.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFBusinessEvent> events = dataContext.GetTable<PFBusinessEvent>();
                IQueryable<PFJournalTransaction> transactions = dataContext.GetTable<PFJournalTransaction>();
                // AllPeriods drops period 13 entries, This13Year keeps only them, and any other
                // option keeps both. JournalType is the type of the first journal transaction
                // found for the event, and null when there is none.
                var rows = events
                    .Where(be => be.DateOccurred >= after &&
                                 (option != Period13Options.AllPeriods || !be.DateOccurredIs13Period) &&
                                 (option != Period13Options.This13Year || be.DateOccurredIs13Period))
                    .Select(be => new { Event = be, be.Card, JournalType = transactions.Where(jt => jt.BusinessEventId == be.RecordID).Select(jt => (int?)jt.JournalType).FirstOrDefault() })
                    .OrderBy(r => r.Event.DateOccurred)
                    .ToList();

                // A missing journal type becomes 0, and Source is the SourceJournalTypes name for
                // that value. The amount adds the cached amount and tax, each null read as 0, so
                // 100 and 10 give 110. The foreign amounts are added the same way.
                return rows.Select(r => new RptExceptionsFutureDatedTransactions
                {
                    Id = r.Event.RecordID,
                    BusinessEventId = r.Event.RecordID,
                    BusinessEventType = r.Event.Type,
                    DateOccured = r.Event.DateOccurred,
                    EventId = r.Event.Description,
                    JournalType = r.JournalType.GetValueOrDefault(),
                    Source = ((SourceJournalTypes)r.JournalType.GetValueOrDefault()).ToString(),
                    CardName = r.Card?.Name,
                    Amount = new AmountValue(r.Event.CachedAmount.GetValueOrDefault() + r.Event.CachedTaxAmount.GetValueOrDefault(),
                        r.Event.CachedAmountForeign.GetValueOrDefault() + r.Event.CachedTaxAmountForeign.GetValueOrDefault(), r.Event.ForeignCurrencyId),
                    Memo = r.Event.Memo,
                    CurrencyId = r.Event.ForeignCurrencyId,
                    CurrencyCode = r.Event.ForeignCurrencyCode,
                    Is13Period = r.Event.DateOccurredIs13Period,
                    IsIndividual = r.Card != null && r.Card.IsIndividual,
                    CompanyName = r.Card?.CompanyName,
                    Name = r.Card?.Name,
                    Name2 = r.Card?.Name2,
                }).Cast<IRptExceptionsFutureDatedTransactions>().ToList();
            }
        }

        /// <summary>
        /// The sale orders dated in the range on which a deposit was taken.
        /// </summary>
        public IEnumerable<IRptExceptionsDepositTransactions> GetExceptionsDepositTransactions(DateTime fromDate, DateTime toDate)
        {
            // The range runs from the start of fromDate through all of toDate. Only orders whose
            // allocated amount is present and nonzero are kept, and that amount is reported as the
            // deposit.
            var end = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFSaleOrder> orders = dataContext.GetTable<PFSaleOrder>();
                // The orders are sorted by date in the query. ToList then ends the query, so the
                // report rows are built in memory.
                return orders
                    .Where(o => o.DateOccurred >= fromDate.Date && o.DateOccurred < end && o.AllocatedAmount != null && o.AllocatedAmount != 0)
                    .Select(o => new { o.RecordID, o.DateOccurred, o.Description, o.Memo, o.ReferenceForCard, CardName = o.Card.Name, o.CachedAmount, o.CachedTaxAmount, o.AllocatedAmount })
                    .OrderBy(o => o.DateOccurred)
                    .ToList()
                    .Select(o => new RptExceptionsDepositTransactions
                    {
                        Id = o.RecordID,
                        BusinessEventId = o.RecordID,
                        DateOccured = o.DateOccurred,
                        OrderNo = o.Description,
                        Source = "Sale Order",
                        CardName = o.CardName,
                        Amount = o.CachedAmount + o.CachedTaxAmount,
                        Deposit = o.AllocatedAmount.GetValueOrDefault(),
                        Memo = o.Memo,
                        InvPONo = o.ReferenceForCard,
                    })
                    .Cast<IRptExceptionsDepositTransactions>()
                    .ToList();
            }
        }

        /// <summary>
        /// For one inventory asset account (or all of them when none is given): the value of the
        /// items on hand against the account's balance at the date.
        /// </summary>
        public IRptExceptionsInventoryValueReconciliationParent GetExceptionsInventoryValueReconciliationParentHeader(int? accountRecordId, DateTime asAt, Period13Options option)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // A null accountRecordId keeps every linked account. An id that is not among them
                // leaves the list empty, which gives zero amounts and an empty header.
                var linkedAccounts = GetInventoryLinkedAccountList(dataContext, asAt)
                    .Where(a => accountRecordId == null || a.AccountRecordId == accountRecordId)
                    .ToList();
                var accountIds = linkedAccounts.Select(a => a.AccountRecordId.GetValueOrDefault()).ToList();

                IQueryable<PFInventoriedItem> inventoried = dataContext.GetTable<PFInventoriedItem>();
                // The cast to decimal? makes the sum null instead of failing when no item matches,
                // and ?? turns that null into zero.
                var inventoryValue = inventoried
                    .Where(i => i.Item.AssetAccountId != null && accountIds.Contains(i.Item.AssetAccountId.Value))
                    .Sum(i => (decimal?)i.CurrentValueOnHandForPurchases) ?? decimal.Zero;

                // Balances for the date and period option come from the company file helper, and
                // only the amounts of the linked accounts are added.
                var balances = new ReportAccountBalanceHelper(_companyFile).GetAccountAsOfBalances(asAt, option);
                var accountBalance = balances.Where(b => accountIds.Contains(b.Id)).Sum(b => b.Amount);

                // Expected balance and inventory value carry the same figure, and so do actual and
                // account balance. The out of balance amount and Difference are balance minus
                // inventory, so a balance of 1,250 against items worth 1,000 gives 250.
                return new RptExceptionsInventoryValueReconciliationParent
                {
                    AccountHeader = string.Join(", ", linkedAccounts.Select(a => a.AccountIdentifier + " " + a.AccountName)),
                    ExpectedAccountBalanceAmount = inventoryValue,
                    InventoryValueAmount = inventoryValue,
                    ActualAccountBalanceAmount = accountBalance,
                    AccountBalanceAmount = accountBalance,
                    OutOfBalanceAmount = accountBalance - inventoryValue,
                    Difference = accountBalance - inventoryValue,
                    Total = inventoryValue,
                    EndDate = asAt,
                };
            }
        }

        /// <summary>
        /// The lines posted up to the date to the inventory asset accounts by anything but the
        /// inventory transactions that keep them, under the reconciliation header.
        /// </summary>
        public IEnumerable<IRptExceptionsInventoryValueReconciliation> GetExceptionsInventoryValueReconciliationViewModels(DateTime asAt, Period13Options option)
        {
            // The header is built first, for all linked accounts and in a context of its own.
            // Every row below points at this one instance.
            var parent = GetExceptionsInventoryValueReconciliationParentHeader(null, asAt, option);
            var end = asAt.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                var accounts = GetInventoryLinkedAccountList(dataContext, asAt).ToList();
                var accountIds = accounts.Select(a => a.AccountRecordId.GetValueOrDefault()).ToList();
                IQueryable<PFJournalLine> journalLines = dataContext.GetTable<PFJournalLine>();
                // Lines count up to the end of asAt and follow the same period 13 rule as the
                // future dated report. They are sorted by date in the query.
                var lines = journalLines
                    .Where(jl => jl.AccountRecordId != null && accountIds.Contains(jl.AccountRecordId.Value) &&
                                 jl.JournalTransaction.DateOccurred < end &&
                                 (option != Period13Options.AllPeriods || !jl.JournalTransaction.Is13Period) &&
                                 (option != Period13Options.This13Year || jl.JournalTransaction.Is13Period))
                    .Select(jl => new
                    {
                        jl.RecordID,
                        AccountId = jl.AccountRecordId.Value,
                        jl.JournalTransaction.JournalType,
                        jl.JournalTransaction.Description,
                        DateOccurred = jl.JournalTransaction.DateOccurred.Value,
                        jl.JournalTransaction.Is13Period,
                        jl.Amount,
                        jl.IsCredit,
                        JobNumber = jl.Job.Identifier,
                        jl.JournalTransaction.BusinessEventId,
                        EventType = (int?)jl.JournalTransaction.BusinessEvent.Type,
                        Memo = jl.JournalTransaction.BusinessEvent.Memo,
                    })
                    .OrderBy(jl => jl.DateOccurred)
                    .ToList();

                // Lines of events whose type is in InventoryEventTypes are removed in memory.
                // Lines whose journal transaction has no business event are kept.
                return lines
                    .Where(jl => jl.EventType == null || !InventoryEventTypes.Contains(jl.EventType.Value))
                    .Select(jl =>
                    {
                        // The account is looked up among the linked accounts, and the line's
                        // account id was taken from that same list.
                        var account = accounts.First(a => a.AccountRecordId == jl.AccountId);
                        // A credit line fills Credit and leaves Debit null, and a debit line does
                        // the reverse. Amount keeps the line's amount in both cases.
                        return new RptExceptionsInventoryValueReconciliation
                        {
                            Id = jl.RecordID,
                            EventId = jl.BusinessEventId.GetValueOrDefault(),
                            IdNumber = jl.Description,
                            SourceType = jl.JournalType,
                            Source = ((SourceJournalTypes)jl.JournalType).ToString(),
                            Date = jl.DateOccurred,
                            Memo = jl.Memo,
                            Debit = jl.IsCredit ? (decimal?)null : jl.Amount,
                            Credit = jl.IsCredit ? jl.Amount : (decimal?)null,
                            JobNumber = jl.JobNumber,
                            AccountRecordID = jl.AccountId,
                            IsCredit = jl.IsCredit,
                            Amount = jl.Amount,
                            Is13Period = jl.Is13Period,
                            parentData = parent,
                            AccountIdentifier = account.AccountIdentifier,
                            AccountName = account.AccountName,
                            AccountDescription = account.AccountDescription,
                            AccountType = account.AccountType,
                        };
                    })
                    .Cast<IRptExceptionsInventoryValueReconciliation>()
                    .ToList();
            }
        }

        /// <summary>Sales dated in the range that customer payments dated before them had paid.</summary>
        private IEnumerable<IRptExceptionsPrepaidTransactions> GetSaleExceptionsPrepaidTransactions(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            return GetPrepaid(dataContext, fromDate, toDate, PSaleEvent.PSaleEvent_TypeId, PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId, true, "Sale");
        }

        /// <summary>Purchases dated in the range that bill payments dated before them had paid.</summary>
        private IEnumerable<IRptExceptionsPrepaidTransactions> GetPurchaseExceptionsPrepaidTransactions(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            return GetPrepaid(dataContext, fromDate, toDate, PPurchaseEvent.PPurchaseEvent_TypeId, PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, false, "Purchase");
        }

        /// <summary>
        /// Lists the events of one type dated in the range that were paid in part or in full before
        /// their own date. isSale chooses whether SaleEventId or PurchaseEventId on the payment
        /// line links to the paid event. source sets the label on every row.
        /// </summary>
        private static IEnumerable<IRptExceptionsPrepaidTransactions> GetPrepaid(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate,
            int eventType, int paymentLineType, bool isSale, string source)
        {
            var end = toDate.Date.AddDays(1);
            IQueryable<PFBusinessEvent> events = dataContext.GetTable<PFBusinessEvent>();
            IQueryable<PFBusinessEventLine> lines = dataContext.GetTable<PFBusinessEventLine>();

            // Every payment line of the given type is loaded with its payment's date, whatever
            // that date is, and is then matched in memory against each event.
            var payments = (from line in lines
                            join payment in events on line.ParentBusinessEventId equals payment.RecordID
                            where line.Type == paymentLineType
                            select new { SettledId = isSale ? line.SaleEventId : line.PurchaseEventId, payment.DateOccurred, line.Amount })
                .ToList();

            // Paid sums the payments linked to the event that are dated strictly earlier than the
            // event. A sale on the 10th with payments of 30 on the 5th and 20 on the 10th, all at
            // the same time of day, has Paid 30. Events with nothing paid earlier are dropped. The
            // constructor gets the event total, cached amount plus tax with nulls read as 0, and
            // WindowId carries the event type.
            return events
                .Where(be => be.Type == eventType && be.DateOccurred >= fromDate.Date && be.DateOccurred < end)
                .Select(be => new { be.RecordID, be.DateOccurred, be.Description, be.Memo, be.ReferenceForCard, CardName = be.Card.Name, be.CachedAmount, be.CachedTaxAmount })
                .ToList()
                .Select(be => new { Event = be, Paid = payments.Where(p => p.SettledId == be.RecordID && p.DateOccurred < be.DateOccurred).Sum(p => p.Amount.GetValueOrDefault()) })
                .Where(x => x.Paid != decimal.Zero)
                .Select(x => new RptExceptionsPrepaidTransactions(x.Event.CachedAmount.GetValueOrDefault() + x.Event.CachedTaxAmount.GetValueOrDefault())
                {
                    Id = x.Event.RecordID,
                    BusEventId = x.Event.RecordID,
                    DateOccured = x.Event.DateOccurred,
                    InvPONo = x.Event.Description,
                    Source = source,
                    CardName = x.Event.CardName,
                    Paid = x.Paid,
                    Memo = x.Event.Memo,
                    TheirInvPONo = x.Event.ReferenceForCard,
                    WindowId = eventType,
                })
                .Cast<IRptExceptionsPrepaidTransactions>()
                .ToList();
        }
    }
}
