/*
 * Builds a flat report of tax detail rows for one tax code over a date range, covering four kinds
 * of business events: sales, purchases, cash payments and cash receipts. Each kind has its own
 * private query builder with the same shape. It joins event lines to their tax transactions and
 * then to the transaction components, keeps only components of the requested code, and then joins
 * back to parent events dated inside the range. The public method runs all four queries against
 * one data context created for the stored company file. It merges them into a single materialized
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Callers outside the assembly cannot construct this type, because its only constructor is
    /// internal.
    /// </summary>
    public class PresentationBusinessEventTaxDetailRepository
    {
        /// <summary>
        /// The company file is stored unchanged and used later to open data contexts on demand, so
        /// a null value only fails when a query method runs.
        /// </summary>
        internal PresentationBusinessEventTaxDetailRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Hands back a context that the caller owns; GetBusinessEventTaxDetails wraps it in a
        /// using block so it is disposed after the four queries run.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        /// <summary>
        /// Both bounds are inclusive and are compared against DateOccurred including its time of
        /// day. A `to` at midnight therefore leaves out later events on that same day.
        /// </summary>
        public IEnumerable<IRptBusinessEventTaxDetails> GetBusinessEventTaxDetails(
            DateTime from, DateTime to, int taxCodeId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Each ToList runs its query immediately while the context is still open. Leaving
                // these as deferred queries would make them execute after the using block had
                // disposed the context.
                var saleEvents = GetSaleEventTaxDetails(dataContext, taxCodeId, from, to).ToList();
                var purchaseEvents = GetPurchaseEventTaxDetails(dataContext, taxCodeId, from, to).ToList();
                var cashPaymentEvents = GetCashPaymentEventTaxDetails(dataContext, taxCodeId, from, to).ToList();
                var cashReceiptEvents = GetCashReceiptEventTaxDetails(dataContext, taxCodeId, from, to).ToList();

                // Rows come out in the order sales, purchases, cash payments, then cash receipts.
                // Union drops rows that the row type's equality treats as the same. The final
                // ToList keeps the returned sequence from touching the disposed context.
                return saleEvents.Union(purchaseEvents).Union(cashPaymentEvents).Union(cashReceiptEvents).Cast<IRptBusinessEventTaxDetails>().ToList();
            }
        }

        /// <summary>
        /// Produces one row per pair of sale financial line and tax component whose component tax
        /// code equals taxCodeId. For example, a line whose tax transaction has components for
        /// codes 5 and 7 yields one row when querying code 5, carrying that component's amount and
        /// rate. The query is only composed here and is run by the caller.
        /// </summary>
        private IQueryable<RptBusinessEventTaxDetails> GetSaleEventTaxDetails(
            IEFPresentationContext dataContext, int taxCodeId, DateTime @from, DateTime to)
        {
            // These are inner joins, so lines with no tax transaction, or transactions with no
            // components, never appear.
            var events = dataContext.GetTable<PBusinessEventLine>().OfType<PSaleEventFinancialLine>().Join(
                dataContext.GetTable<PTaxTransaction>(),
                bel => bel.TaxTransactionId,
                tt => tt.RecordID,
                (bel, tt) => new { LineId = bel.RecordID, bel.ParentBusinessEventId, bel.Amount, TaxTransactionRecordId = tt.RecordID, TaxCodeId = tt.TaxCodeId, IsCollected = tt.IsCollected }
            ).Join(
                    dataContext.GetTable<PTaxTransactionComponent>(),
                    bel => bel.TaxTransactionRecordId,
                    ttc => ttc.TaxTransactionId,
                    (bel, ttc) => new { bel.LineId, bel.ParentBusinessEventId, bel.Amount, bel.TaxTransactionRecordId, bel.IsCollected, TTTaxCodeId = bel.TaxCodeId, TTCTaxCodeId = ttc.TaxCodeId, TTCAmount = ttc.Amount, TTCRate = ttc.TaxCode.Rate }
                ).Where(bel => bel.TTCTaxCodeId == taxCodeId);

            // OfType narrows the events to sales, and the inclusive date filter is applied to the
            // event rather than to its lines.
            var saleEvents = dataContext.GetTable<PBusinessEvent>().OfType<PSaleEvent>().Where(
                        be => be.DateOccurred >= from && be.DateOccurred <= to);

            // Amount is the whole event's CachedAmount while TaxAmount is per component. An event
            // with three matching lines gives three rows that repeat the same Amount, and Id holds
            // the line id rather than the event id.
            return saleEvents.Join(events, be => be.RecordID, line => line.ParentBusinessEventId, (be, line) => new RptBusinessEventTaxDetails()
            {
                Id = line.LineId,
                Date = be.DateOccurred,
                EventType = BusinessEventType.SaleInvoice,
                Identifer = be.Description,
                Amount = be.CachedAmount,
                TaxAmount = line.TTCAmount,
                Rate = line.TTCRate,
                Memo = be.Memo,
                InvoicePurchaseOrderNumber = be.ReferenceForCard,
                CardId = be.CardId,
                CategoryId = be.CategoryId,
                AccountId = be.AccountId,
                TaxCodeId = taxCodeId,
                IsCollected = line.IsCollected
            });
        }

        /// <summary>
        /// Uses the same join and filter chain as the sale query, but restricted to purchase
        /// financial lines and purchase events. Its rows are tagged PurchaseInvoice.
        /// </summary>
        private IQueryable<RptBusinessEventTaxDetails> GetPurchaseEventTaxDetails(IEFPresentationContext dataContext, int taxCodeId, DateTime @from, DateTime to)
        {
            var events = dataContext.GetTable<PBusinessEventLine>().OfType<PPurchaseEventFinancialLine>().Join(
                dataContext.GetTable<PTaxTransaction>(),
                bel => bel.TaxTransactionId,
                tt => tt.RecordID,
                (bel, tt) => new { LineId = bel.RecordID, bel.ParentBusinessEventId, bel.Amount, TaxTransactionRecordId = tt.RecordID, TaxCodeId = tt.TaxCodeId, IsCollected = tt.IsCollected }
            ).Join(
                     dataContext.GetTable<PTaxTransactionComponent>(),
                     bel => bel.TaxTransactionRecordId,
                     ttc => ttc.TaxTransactionId,
                     (bel, ttc) => new { bel.LineId, bel.ParentBusinessEventId, bel.Amount, bel.IsCollected, bel.TaxTransactionRecordId, TTTaxCodeId = bel.TaxCodeId, TTCTaxCodeId = ttc.TaxCodeId, TTCAmount = ttc.Amount, TTCRate = ttc.TaxCode.Rate }
                 ).Where(bel => bel.TTCTaxCodeId == taxCodeId);

            var purchaseEvents = dataContext.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>().Where(
                        be => be.DateOccurred >= from && be.DateOccurred <= to);

            // TaxCodeId is filled from the parameter, which always equals the component code kept
            // by the Where above.
            return purchaseEvents.Join(events, be => be.RecordID, line => line.ParentBusinessEventId, (be, line) => new RptBusinessEventTaxDetails()
            {
                Id = line.LineId,
                Date = be.DateOccurred,
                EventType = BusinessEventType.PurchaseInvoice,
                Identifer = be.Description,
                Amount = be.CachedAmount,
                TaxAmount = line.TTCAmount,
                Rate = line.TTCRate,
                Memo = be.Memo,
                InvoicePurchaseOrderNumber = be.ReferenceForCard,
                CardId = be.CardId,
                CategoryId = be.CategoryId,
                AccountId = be.AccountId,
                TaxCodeId = taxCodeId,
                IsCollected = line.IsCollected
            });
        }

        /// <summary>
        /// Filtering on the base line type means every cash payment line subtype is included, not
        /// just one concrete kind.
        /// </summary>
        private IQueryable<RptBusinessEventTaxDetails> GetCashPaymentEventTaxDetails(
            IEFPresentationContext dataContext, int taxCodeId, DateTime @from, DateTime to)
        {
            var events = dataContext.GetTable<PBusinessEventLine>().OfType<PCashPaymentEventLineBase>().Join(
                dataContext.GetTable<PTaxTransaction>(),
                bel => bel.TaxTransactionId,
                tt => tt.RecordID,
                (bel, tt) => new { LineId = bel.RecordID, bel.ParentBusinessEventId, bel.Amount, TaxTransactionRecordId = tt.RecordID, TaxCodeId = tt.TaxCodeId, IsCollected = tt.IsCollected }
            ).Join(
                    dataContext.GetTable<PTaxTransactionComponent>(),
                    bel => bel.TaxTransactionRecordId,
                    ttc => ttc.TaxTransactionId,
                    (bel, ttc) => new { bel.LineId, bel.ParentBusinessEventId, bel.Amount, bel.TaxTransactionRecordId, bel.IsCollected, TTTaxCodeId = bel.TaxCodeId, TTCTaxCodeId = ttc.TaxCodeId, TTCAmount = ttc.Amount, TTCRate = ttc.TaxCode.Rate }
                ).Where(bel => bel.TTCTaxCodeId == taxCodeId);

            var cashPaymentEvents = dataContext.GetTable<PBusinessEvent>().OfType<PCashPaymentEvent>().Where(
                          be => be.DateOccurred >= from && be.DateOccurred <= to);

            // Rows are tagged SpendMoney. InvoicePurchaseOrderNumber is set to an empty string
            // instead of the event's card reference.
            return cashPaymentEvents.Join(events, be => be.RecordID, line => line.ParentBusinessEventId, (be, line) => new RptBusinessEventTaxDetails()
            {
                Id = line.LineId,
                Date = be.DateOccurred,
                EventType = BusinessEventType.SpendMoney,
                Identifer = be.Description,
                Amount = be.CachedAmount,
                TaxAmount = line.TTCAmount,
                Rate = line.TTCRate,
                Memo = be.Memo,
                InvoicePurchaseOrderNumber = string.Empty,
                CardId = be.CardId,
                CategoryId = be.CategoryId,
                AccountId = be.AccountId,
                TaxCodeId = taxCodeId,
                IsCollected = line.IsCollected
            });
        }

        /// <summary>
        /// Mirrors the cash payment query for receipts, taking every line derived from the cash
        /// receipt line base type.
        /// </summary>
        private IQueryable<RptBusinessEventTaxDetails> GetCashReceiptEventTaxDetails(
            IEFPresentationContext dataContext, int taxCodeId, DateTime @from, DateTime to)
        {
            var events = dataContext.GetTable<PBusinessEventLine>().OfType<PCashReceiptEventLineBase>().Join(
                dataContext.GetTable<PTaxTransaction>(),
                bel => bel.TaxTransactionId,
                tt => tt.RecordID,
                (bel, tt) => new { LineId = bel.RecordID, bel.ParentBusinessEventId, bel.Amount, TaxTransactionRecordId = tt.RecordID, TaxCodeId = tt.TaxCodeId, IsCollected = tt.IsCollected }
            ).Join(
                    dataContext.GetTable<PTaxTransactionComponent>(),
                    bel => bel.TaxTransactionRecordId,
                    ttc => ttc.TaxTransactionId,
                    (bel, ttc) => new { bel.LineId, bel.ParentBusinessEventId, bel.Amount, bel.IsCollected, bel.TaxTransactionRecordId, TTTaxCodeId = bel.TaxCodeId, TTCTaxCodeId = ttc.TaxCodeId, TTCAmount = ttc.Amount, TTCRate = ttc.TaxCode.Rate }
                ).Where(bel => bel.TTCTaxCodeId == taxCodeId);

            var cashReceiptEvents = dataContext.GetTable<PBusinessEvent>().OfType<PCashReceiptEvent>().Where(
                          be => be.DateOccurred >= from && be.DateOccurred <= to);

            // Rows are tagged ReceiveMoney and, as with cash payments, carry an empty invoice or
            // purchase order number.
            return cashReceiptEvents.Join(events, be => be.RecordID, line => line.ParentBusinessEventId, (be, line) => new RptBusinessEventTaxDetails()
            {
                Id = line.LineId,
                Date = be.DateOccurred,
                EventType = BusinessEventType.ReceiveMoney,
                Identifer = be.Description,
                Amount = be.CachedAmount,
                TaxAmount = line.TTCAmount,
                Rate = line.TTCRate,
                Memo = be.Memo,
                InvoicePurchaseOrderNumber = string.Empty,
                CardId = be.CardId,
                CategoryId = be.CategoryId,
                AccountId = be.AccountId,
                TaxCodeId = taxCodeId,
                IsCollected = line.IsCollected
            });
        }
    }
}
