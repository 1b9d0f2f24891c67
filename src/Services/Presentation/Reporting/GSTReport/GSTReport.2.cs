using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
    /// <summary>
    /// Fills the report from the company file. On an accrual basis the sales and purchases dated
    /// in the range count in full; on a cash basis they count in the share that the customer
    /// payments, bill payments and refunds of the range paid of their totals. Money received and
    /// spent and general journals count in full on both bases; a general journal's tax goes to
    /// the side its tax transaction was collected or paid on, a line on the other side of the
    /// ledger turning it round.
    /// </summary>
    public partial class GSTReport
    {
        private const int GeneralAccountingType = 2;
        private const int CashPaymentType = 4;
        private const int CashReceiptType = 5;
        private const int SaleType = 6;
        private const int PurchaseType = 7;

        /// <summary>Runs the report over a context made by the factory and disposed at the end.</summary>
        public void RunReport(Func<IEFFlatPresentationContext> createContext)
        {
            using (var dc = createContext())
            {
                var events = GetEvents(dc);
                var lines = GetTaxedLines(dc, events.Keys);

                Process(dc, lines.Where(l => events[l.BusinessEventId].Type == CashReceiptType && this._cashReceiptEventLineTypes.Contains(l.Type)), false, false);
                Process(dc, lines.Where(l => events[l.BusinessEventId].Type == CashPaymentType && this._cashPaymentEventLineTypes.Contains(l.Type)), true, false);

                // A general journal line's tax goes to the side of its tax transaction.
                var journalLines = lines.Where(l => events[l.BusinessEventId].Type == GeneralAccountingType && this._generalAccountingEventLineTypes.Contains(l.Type)).ToList();
                var transactionIds = journalLines.Select(l => l.TaxTransactionId.Value).Distinct().ToList();
                IQueryable<PFTaxTransaction> taxTransactions = dc.GetTable<PFTaxTransaction>();
                var collected = taxTransactions.Where(t => transactionIds.Contains(t.RecordID)).Select(t => new { t.RecordID, t.IsCollected }).ToList()
                    .ToDictionary(t => t.RecordID, t => t.IsCollected);
                Process(dc, journalLines.Where(l => collected[l.TaxTransactionId.Value] && l.IsCredit), false, false);
                Process(dc, journalLines.Where(l => collected[l.TaxTransactionId.Value] && !l.IsCredit), false, true);
                Process(dc, journalLines.Where(l => !collected[l.TaxTransactionId.Value] && !l.IsCredit), true, false);
                Process(dc, journalLines.Where(l => !collected[l.TaxTransactionId.Value] && l.IsCredit), true, true);

                if (this._isAccrual)
                {
                    Process(dc, lines.Where(l => events[l.BusinessEventId].Type == SaleType), false, false);
                    Process(dc, lines.Where(l => events[l.BusinessEventId].Type == PurchaseType), true, false);
                }
                else
                {
                    Process(dc, GetPaidLines(dc, 11, 43, l => l.SaleEventId), false, false);
                    Process(dc, GetPaidLines(dc, 12, 45, l => l.SaleEventId), false, false);
                    Process(dc, GetPaidLines(dc, 14, 58, l => l.PurchaseEventId), true, false);
                    Process(dc, GetPaidLines(dc, 15, 60, l => l.PurchaseEventId), true, false);
                }
            }
        }

        /// <summary>Adds the tax of the lines to the sale or the purchase registers.</summary>
        private void Process(IEFFlatPresentationContext dc, IEnumerable<TaxedLine> lines, bool isPurchase, bool flipSign)
        {
            var projections = lines.Select(l => new BusinessEventLineProjection
            {
                BusinessEventId = l.BusinessEventId,
                SaleOrderId = -1,
                PurchaseOrderId = -1,
                Amount = l.Amount,
                Ratio = l.Ratio,
                TaxTransactionId = l.TaxTransactionId
            }).ToList().AsQueryable();

            ProcessTaxTransactionComponentProjections(isPurchase
                ? GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(dc, projections, flipSign)
                : GetProjectionQueryForTaxTransactionsOnSaleFinancialLines(dc, projections, flipSign));
        }

        /// <summary>The events of the report's types dated in its range, period 13 included only when the report takes it.</summary>
        private Dictionary<int, PFBusinessEvent> GetEvents(IEFFlatPresentationContext dc)
        {
            var from = this.FromDate.Date;
            var to = this.ToDate.Date.AddDays(1);
            var types = new List<int> { GeneralAccountingType, CashPaymentType, CashReceiptType, SaleType, PurchaseType };
            IQueryable<PFBusinessEvent> businessEvents = dc.GetTable<PFBusinessEvent>();
            return businessEvents.Where(e => types.Contains(e.Type) && e.DateOccurred >= from && e.DateOccurred < to && (this.Include13Period || !e.DateOccurredIs13Period))
                .ToList()
                .ToDictionary(e => e.RecordID);
        }

        /// <summary>The lines of the events that carry a tax transaction, in full.</summary>
        private static List<TaxedLine> GetTaxedLines(IEFFlatPresentationContext dc, IEnumerable<int> eventIds)
        {
            var ids = eventIds.ToList();
            IQueryable<PFBusinessEventLine> eventLines = dc.GetTable<PFBusinessEventLine>();
            return eventLines.Where(l => l.ParentBusinessEventId != null && ids.Contains(l.ParentBusinessEventId.Value) && l.TaxTransactionId != null)
                .Select(l => new { l.ParentBusinessEventId, l.Type, l.Amount, l.IsCredit, l.TaxTransactionId })
                .ToList()
                .Select(l => new TaxedLine
                {
                    BusinessEventId = l.ParentBusinessEventId.Value,
                    Type = l.Type,
                    Amount = l.Amount.GetValueOrDefault(),
                    IsCredit = l.IsCredit.GetValueOrDefault(),
                    TaxTransactionId = l.TaxTransactionId,
                    Ratio = 1m
                })
                .ToList();
        }

        /// <summary>
        /// The taxed lines of the sales or purchases that the paying events of the type dated in
        /// the report's range paid with their lines of the line type, each in the share of the
        /// paid amount in its transaction's total (tax included).
        /// </summary>
        private List<TaxedLine> GetPaidLines(IEFFlatPresentationContext dc, int payingType, int lineType, Func<PFBusinessEventLine, int?> paidEventOf)
        {
            var from = this.FromDate.Date;
            var to = this.ToDate.Date.AddDays(1);
            IQueryable<PFBusinessEvent> businessEvents = dc.GetTable<PFBusinessEvent>();
            var paymentIds = businessEvents.Where(e => e.Type == payingType && e.DateOccurred >= from && e.DateOccurred < to && (this.Include13Period || !e.DateOccurredIs13Period))
                .Select(e => e.RecordID).ToList();
            IQueryable<PFBusinessEventLine> eventLines = dc.GetTable<PFBusinessEventLine>();
            var paidAmounts = eventLines.Where(l => l.Type == lineType && l.ParentBusinessEventId != null && paymentIds.Contains(l.ParentBusinessEventId.Value))
                .Select(l => new { l.SaleEventId, l.PurchaseEventId, l.Amount })
                .ToList()
                .Select(l => new PFBusinessEventLine { SaleEventId = l.SaleEventId, PurchaseEventId = l.PurchaseEventId, Amount = l.Amount })
                .Where(l => paidEventOf(l).HasValue)
                .GroupBy(l => paidEventOf(l).Value)
                .ToDictionary(g => g.Key, g => g.Sum(l => l.Amount.GetValueOrDefault()));
            var paidIds = paidAmounts.Keys.ToList();
            var totals = businessEvents.Where(e => paidIds.Contains(e.RecordID)).Select(e => new { e.RecordID, e.CachedAmount, e.CachedTaxAmount }).ToList()
                .ToDictionary(e => e.RecordID, e => Math.Abs(e.CachedAmount.GetValueOrDefault() + e.CachedTaxAmount.GetValueOrDefault()));
            return GetTaxedLines(dc, paidIds)
                .Select(l =>
                {
                    l.Ratio = totals[l.BusinessEventId] == 0 ? 0 : paidAmounts[l.BusinessEventId] / totals[l.BusinessEventId];
                    return l;
                })
                .ToList();
        }

        /// <summary>A line of a business event with its tax transaction, and the share of it that counts.</summary>
        private class TaxedLine
        {
            public int BusinessEventId { get; set; }

            public int Type { get; set; }

            public decimal Amount { get; set; }

            public bool IsCredit { get; set; }

            public int? TaxTransactionId { get; set; }

            public decimal Ratio { get; set; }
        }
    }
}
