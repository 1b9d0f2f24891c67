using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.AccountTransactions
{
    /// <summary>
    /// The accrual path and the cash postings of the account transactions report. Every amount is
    /// taken with the credit side positive: income a sale brings in adds, an expense a payment
    /// pays takes away.
    /// </summary>
    public partial class AccountTransactionsReport
    {
        /// <summary>
        /// Accrual basis: every journal line dated in the range (period 13 only when included),
        /// totalled by account.
        /// </summary>
        internal void GetAccountActivityForAccrual(IEFPresentationContext dc)
        {
            IQueryable<PJournalLine> journalLines = dc.GetTable<PJournalLine>();
            AmountActivityTotalByAccount = journalLines
                .Where(jl => jl.JournalTransaction.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                             jl.JournalTransaction.DateOccurred < DateTimeExtensions.StartOfNextDay(ToDate) &&
                             (Include13Period || !jl.JournalTransaction.Is13Period))
                .Select(jl => new { jl.AccountRecordId, Amount = jl.IsCredit ? jl.Amount : -jl.Amount })
                .ToList()
                .GroupBy(jl => jl.AccountRecordId)
                .ToDictionary(g => g.Key, g => g.Sum(jl => jl.Amount));
        }

        /// <summary>
        /// Cash basis, for the events that are cash when they happen (general journal entries,
        /// spend money and receive money): the journal lines of the events of the type dated in the
        /// range.
        /// </summary>
        internal void GetAccountActivityTotalByType<TEvent>(IEFPresentationContext dc) where TEvent : PBusinessEvent
        {
            IQueryable<PBusinessEvent> events = dc.GetTable<PBusinessEvent>();
            IQueryable<PJournalTransaction> transactions = dc.GetTable<PJournalTransaction>();
            IQueryable<PJournalLine> journalLines = dc.GetTable<PJournalLine>();

            var lines =
                from be in events.OfType<TEvent>()
                join jt in transactions on (int?)be.RecordID equals jt.BusinessEventId
                join jl in journalLines on (int?)jt.RecordID equals jl.JournalTransactionRecordId
                where be.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                      be.DateOccurred < DateTimeExtensions.StartOfNextDay(ToDate) &&
                      (Include13Period || !be.DateOccurredIs13Period) &&
                      jl.AccountRecordId != null
                select new { AccountId = jl.AccountRecordId.Value, Amount = jl.IsCredit ? jl.Amount : -jl.Amount };

            foreach (var line in lines.ToList())
            {
                AccountsActivity.Add(line.AccountId, line.Amount);
            }
        }

        /// <summary>
        /// Customer payments dated in the range: each payment line is spread over the financial
        /// lines of the sale it pays, in proportion to the lines' amounts.
        /// </summary>
        internal void GetAccountActivityForReceivePaymentEvent(IEFFlatPresentationContext dc)
        {
            ProcessSettledLines(SettledLines(dc, PReceivePaymentEvent.PReceivePaymentEvent_TypeId,
                PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId, true), decimal.One);
        }

        /// <summary>
        /// Refunds paid to customers dated in the range, spread over the lines of the credit sale
        /// they settle; they take back income.
        /// </summary>
        internal void GetAccountActivityForPayRefundEvent(IEFFlatPresentationContext dc)
        {
            ProcessSettledLines(SettledLines(dc, PPayRefundEvent.PPayRefundEvent_TypeId,
                PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId, true), decimal.MinusOne);
        }

        /// <summary>
        /// Refunds received from suppliers dated in the range, spread over the lines of the debit
        /// purchase they settle; they give back expense.
        /// </summary>
        internal void GetAccountActivityForReceiveRefundEvent(IEFFlatPresentationContext dc)
        {
            ProcessSettledLines(SettledLines(dc, PReceiveRefundEvent.PReceiveRefundEvent_TypeId,
                PReceiveRefundForPurchaseEventLine.PReceiveRefundForPurchaseEventLine_TypeId, false), decimal.One);
        }

        /// <summary>
        /// The lines of the settled sales (or purchases) behind the settling event lines of one
        /// type, ordered so that each settling line's rows come together.
        /// </summary>
        private List<PurchaseEventLineSummary> SettledLines(IEFFlatPresentationContext dc, int eventTypeId, int lineTypeId, bool settlesSale)
        {
            IQueryable<PFBusinessEventLine> eventLines = dc.GetTable<PFBusinessEventLine>();
            IQueryable<PFBusinessEvent> events = dc.GetTable<PFBusinessEvent>();
            var financialLineTypes = settlesSale
                ? PSaleEventFinancialLine.PSaleEventFinancialLine_TypeIds.ToList()
                : PPurchaseEventFinancialLine.PPurchaseEventFinancialLine_TypeIds.ToList();

            var settlingLines = eventLines.Where(line => line.Type == lineTypeId);
            var keyedLines = settlesSale
                ? settlingLines.Select(line => new { Line = line, SettledId = line.SaleEventId })
                : settlingLines.Select(line => new { Line = line, SettledId = line.PurchaseEventId });

            var rows =
                from keyed in keyedLines
                join be in events on keyed.Line.ParentBusinessEventId equals be.RecordID
                join settled in events on keyed.SettledId equals settled.RecordID
                join settledLine in eventLines on keyed.SettledId equals settledLine.ParentBusinessEventId
                where be.Type == eventTypeId &&
                      be.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                      be.DateOccurred < DateTimeExtensions.StartOfNextDay(ToDate) &&
                      (Include13Period || !be.DateOccurredIs13Period) &&
                      financialLineTypes.Contains(settledLine.Type) &&
                      settledLine.AccountId != null &&
                      (!_iUseSimplifiedTaxSystem || settled.DateOccurred >= _dateOfEnteringSimplifiedTaxSystem)
                orderby keyed.Line.RecordID, settledLine.RecordID
                select new PurchaseEventLineSummary
                {
                    EventAmountIncludingExpandedTax = settled.CachedAmount.GetValueOrDefault() + settled.CachedTaxAmount.GetValueOrDefault(),
                    PaymentAmount = keyed.Line.Amount,
                    PurchaseEventLineAmount = settledLine.Amount,
                    PurchaseEventId = keyed.SettledId,
                    AccountId = settledLine.AccountId,
                    ParentBusinessEventId = keyed.Line.RecordID
                };

            return rows.ToList();
        }

        /// <summary>
        /// Spreads each settling amount over the settled event's lines: each line takes its share
        /// of what is left of the event and of the payment, so the last line takes the rounding.
        /// </summary>
        private void ProcessSettledLines(IEnumerable<PurchaseEventLineSummary> lines, decimal sign)
        {
            decimal cumulativeEventAmount = 0;
            decimal cumulativePaymentAmount = 0;
            int? lastSettlingLineId = -1;
            foreach (var line in lines)
            {
                if (line.ParentBusinessEventId != lastSettlingLineId)
                {
                    cumulativeEventAmount = 0;
                    cumulativePaymentAmount = 0;
                    lastSettlingLineId = line.ParentBusinessEventId;
                }

                var remainingEventAmount = line.EventAmountIncludingExpandedTax - cumulativeEventAmount;
                if (remainingEventAmount == decimal.Zero)
                {
                    continue;
                }

                var lineAmount = line.PurchaseEventLineAmount.GetValueOrDefault();
                var settleAmount = decimal.Round(lineAmount / remainingEventAmount *
                                                 (line.PaymentAmount.GetValueOrDefault() - cumulativePaymentAmount), 2);

                AccountsActivity.Add(line.AccountId.GetValueOrDefault(), sign * settleAmount);
                cumulativeEventAmount += lineAmount;
                cumulativePaymentAmount += settleAmount;
            }
        }
    }
}
