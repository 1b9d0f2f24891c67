/*
 * Builds the contractor payments report for a date range. RunReport selects the purchase and
 * spend-money events flagged for taxable payments reporting, turns each of their lines that has a
 * tax transaction into a line projection, and expands those lines through the purchase tax
 * component query into a list held in memory. That list goes either to the file processing or to
 * ProcessTaxTransactionComponentProjections. ProcessTaxTransactionComponentProjections looks up
 * the events, cards and ABNs for the list and fills _transactions, which RunReport returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    public partial class ContractorPaymentsReport
    {
        /// <summary>
        /// The purchases and spend-money payments of the period that are flagged for taxable
        /// payments reporting and not excluded, through the tax components of their lines. For the
        /// file the totals are per supplier card; otherwise one row per transaction, with the
        /// supplier's name, identifier, ABN and first address.
        /// </summary>
        public IList<IContractorPaymentsTransaction> RunReport(Func<IEFFlatPresentationContext> dataContext, DateTime fromDate, DateTime toDate, bool toFile)
        {
            _fromDate = fromDate;
            _toDate = toDate;
            using (var dc = dataContext())
            {
                var start = _fromDate.StartOfDay();
                var end = _toDate.StartOfNextDay();
                // An event must be a purchase or a cash payment and have the reporting flag set to
                // true, so a null flag fails. It must not be excluded and must have a card, which
                // lets the projection read CardId.Value. The date test keeps start inclusive and
                // end exclusive.
                IQueryable<PFBusinessEvent> events = dc.GetTable<PFBusinessEvent>()
                    .Where(e => (e.Type == PPurchaseEvent.PPurchaseEvent_TypeId || e.Type == PCashPaymentEvent.PCashPaymentEvent_TypeId)
                                && e.TaxablePaymentsReporting == true
                                && !e.IsExcludedFromReportablePayments
                                && e.CardId != null
                                && e.DateOccurred >= start && e.DateOccurred < end);

                // Each line that carries a tax transaction counts in full.
                var lines = from line in dc.GetTable<PFBusinessEventLine>()
                            join e in events on line.ParentBusinessEventId equals e.RecordID
                            where line.TaxTransactionId != null
                            select new BusinessEventLineProjection
                            {
                                // A line with no amount counts as zero. BusinessEventId carries
                                // the event, so the rows can be grouped and the event looked up
                                // again later.
                                TaxTransactionId = line.TaxTransactionId,
                                CardId = e.CardId.Value,
                                Amount = line.Amount ?? 0,
                                Ratio = 1,
                                BusinessEventId = e.RecordID
                            };

                // ToList runs the query while the context is still open, and both processing paths
                // then work on the list in memory.
                var projections = GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(dc, lines, false).ToList();
                // Only one path runs, and RunReport returns _transactions either way, so the
                // caller gets whatever the file path leaves in that field.
                if (toFile)
                {
                    ProcessTaxTransactionComponentProjectionsToFile(projections);
                }
                else
                {
                    ProcessTaxTransactionComponentProjections(dc, projections);
                }
            }

            return _transactions;
        }

        /// <summary>
        /// The same totals as for the file, one row per transaction, ordered by supplier and date.
        /// </summary>
        private void ProcessTaxTransactionComponentProjections(IEFFlatPresentationContext dc, IList<TaxTransactionProjection> rgttcList)
        {
            // Events, cards with their addresses and ABNs are each fetched in one query for the
            // ids found in the projections, then matched in memory per row.
            var eventIds = rgttcList.Select(p => p.BusinessEventId).Distinct().ToList();
            var events = dc.GetTable<PFBusinessEvent>().Where(e => eventIds.Contains(e.RecordID)).ToDictionary(e => e.RecordID);
            var cardIds = rgttcList.Select(p => p.CardId).Distinct().ToList();
            var cards = dc.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToDictionary(c => c.RecordID);
            // A supplier with several buying-detail rows gets the ABN of the first row returned. A
            // supplier with none gets null.
            var abns = dc.GetTable<PFSupplierBuyingDetails>().Where(s => cardIds.Contains(s.SupplierId))
                .Select(s => new { s.SupplierId, s.ABNNumber }).ToList();

            // Projections are grouped by event and card, giving one row per transaction. Because
            // the card comes from the event, the pair is unique per event. TaxCodeId and the
            // component type come only from the group's first projection.
            _transactions = rgttcList
                .GroupBy(p => new { p.BusinessEventId, p.CardId })
                .Select(g =>
                {
                    var businessEvent = events[g.Key.BusinessEventId];
                    // A card that is not found leaves card null, and that makes SupplierName and
                    // SupplierIdentifier null.
                    cards.TryGetValue(g.Key.CardId, out var card);
                    // Each total sums the components, negated when FlipSign is set, scales them by
                    // LineRatio and rounds to cents with halves away from zero. For a line of 100
                    // with a tax component of 10, the value total is 110, or 90 if the component
                    // is a tax credit. The tax total takes the 10 only under the input taxed
                    // purchases code type. The no-ABN total takes the component amount, without
                    // the credit sign, only under the quoted ABN not available type.
                    return new ContractorPaymentsTransaction
                    {
                        BusinessEventId = g.Key.BusinessEventId,
                        CardId = g.Key.CardId,
                        SupplierName = card == null ? null : card.IsIndividual ? (card.Name2 + " " + card.Name).Trim() : card.CompanyName,
                        SupplierIdentifier = card?.CardIdentifier,
                        Address = card.GetCardAddress(1),
                        ABN = abns.FirstOrDefault(a => a.SupplierId == g.Key.CardId)?.ABNNumber,
                        EventId = businessEvent.Description,
                        Memo = businessEvent.Memo,
                        DateOccurred = businessEvent.DateOccurred,
                        Source = businessEvent.Type == PPurchaseEvent.PPurchaseEvent_TypeId ? "Purchase" : "Spend Money",
                        TaxCodeId = g.First().TaxCodeId,
                        TaxTransactionComponentType = g.First().TaxTransactionComponentType,
                        PurchaseValueTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.LineAmount + (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1))) * a.LineRatio), 2, MidpointRounding.AwayFromZero),
                        PurchaseTaxTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1)) * a.LineRatio * (a.TaxCodeType == (int)TaxCodeType.InputTaxedPurchases ? 1 : 0)), 2, MidpointRounding.AwayFromZero),
                        PurchaseNoAbnTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * a.Amount * a.LineRatio * (a.TaxCodeType == (int)TaxCodeType.QuotedABNNotAvailable ? 1 : 0)), 2, MidpointRounding.AwayFromZero)
                    };
                })
                .OrderBy(t => t.CardId).ThenBy(t => t.DateOccurred)
                .ToList<IContractorPaymentsTransaction>();
        }
    }
}
