/*
 * Exports purchase lines of three kinds (bills, orders and quotes), each read from its own tables
 * in the caller's context and stamped with a fixed status letter. Each method first reads its
 * layout properties into a dictionary keyed by purchase. It then queries the lines that carry an
 * account or item, ordered by date, purchase and line number, with the purchase id and supplier
 * card id carried beside each detail. Complete uses those two ids to add the layout and the
 * supplier's tags, so each row's purchase id must be the same key the layout dictionary uses.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per line with an account or item of each bill (status "B"), in date, bill and
        /// line order, with the bill's totals, amount applied, layout and the supplier's tags.
        /// Account identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<IPurchaseDetail> GetPurchaseBills(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFEventProperty> properties = dataContext.GetTable<PFEventProperty>();
            // Only properties named by Layout are fetched. Grouping in memory keeps the first per
            // bill, and a null ValueInt becomes 0, so a bill with a null value and a bill with no
            // property both end up with layout 0.
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.BusinessEventId, p.ValueInt }).ToList()
                .GroupBy(p => p.BusinessEventId).ToDictionary(g => g.Key, g => g.First().ValueInt.GetValueOrDefault());
            IQueryable<PFBusinessEventLine> lines = dataContext.GetTable<PFBusinessEventLine>();
            // Null line and bill amounts become 0. An individual supplier reads "Name, Name2", and
            // a company gives CompanyName. PurchaseId is the bill's RecordID, matching the
            // BusinessEventId keys of layouts.
            var rows = lines
                .Where(l => l.BusinessEvent.Type == PPurchaseEvent.PPurchaseEvent_TypeId && (l.AccountId != null || l.ItemId != null))
                .OrderBy(l => l.BusinessEvent.DateOccurred)
                .ThenBy(l => l.ParentBusinessEventId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new
                {
                    PurchaseId = l.BusinessEvent.RecordID,
                    l.BusinessEvent.CardId,
                    Detail = new PurchaseDetail
                    {
                        PurchaseNumber = l.BusinessEvent.Description,
                        PurchaseStatus = "B",
                        DateOccurred = l.BusinessEvent.DateOccurred,
                        SupplierName = l.BusinessEvent.Card.IsIndividual ? l.BusinessEvent.Card.Name + ", " + l.BusinessEvent.Card.Name2 : l.BusinessEvent.Card.CompanyName,
                        SupplierInvoiceNumber = l.BusinessEvent.ReferenceForCard,
                        Description = l.Description,
                        AccountId = l.Account.Identifier,
                        Amount = l.Amount ?? 0m,
                        JobId = l.Job.Identifier,
                        CachedAmount = l.BusinessEvent.CachedAmount ?? 0m,
                        CachedTaxAmount = l.BusinessEvent.CachedTaxAmount ?? 0m,
                        AppliedAmount = l.BusinessEvent.AppliedAmount ?? 0m
                    }
                })
                .ToList();
            // The tuple names match Complete's parameter, and the rows keep the query's order.
            return Complete(dataContext, rows.Select(r => (r.PurchaseId, r.CardId, r.Detail)), layouts);
        }

        /// <summary>
        /// One row per line with an account or item of each purchase order (status "O"), as for
        /// bills; the deposits paid on an order are its amount applied.
        /// </summary>
        public IEnumerable<IPurchaseDetail> GetPurchaseOrders(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFPurchaseOrderProperty> properties = dataContext.GetTable<PFPurchaseOrderProperty>();
            // Same layout rule as for bills, keyed here by PurchaseOrderId.
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.PurchaseOrderId, p.ValueInt }).ToList()
                .GroupBy(p => p.PurchaseOrderId).ToDictionary(g => g.Key, g => g.First().ValueInt.GetValueOrDefault());
            IQueryable<PFPurchaseOrderLine> lines = dataContext.GetTable<PFPurchaseOrderLine>();
            // PurchaseId is ParentPurchaseOrderId, the key layouts uses. AllocatedAmount, or 0
            // when null, becomes the amount applied.
            var rows = lines
                .Where(l => l.AccountId != null || l.ItemId != null)
                .OrderBy(l => l.PurchaseOrder.DateOccurred)
                .ThenBy(l => l.ParentPurchaseOrderId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new
                {
                    PurchaseId = l.ParentPurchaseOrderId,
                    l.PurchaseOrder.CardId,
                    Detail = new PurchaseDetail
                    {
                        PurchaseNumber = l.PurchaseOrder.Description,
                        PurchaseStatus = "O",
                        DateOccurred = l.PurchaseOrder.DateOccurred,
                        SupplierName = l.PurchaseOrder.Card.IsIndividual ? l.PurchaseOrder.Card.Name + ", " + l.PurchaseOrder.Card.Name2 : l.PurchaseOrder.Card.CompanyName,
                        SupplierInvoiceNumber = l.PurchaseOrder.ReferenceForCard,
                        Description = l.Description,
                        AccountId = l.Account.Identifier,
                        Amount = l.Amount ?? 0m,
                        JobId = l.Job.Identifier,
                        CachedAmount = l.PurchaseOrder.CachedAmount,
                        CachedTaxAmount = l.PurchaseOrder.CachedTaxAmount,
                        AppliedAmount = l.PurchaseOrder.AllocatedAmount ?? 0m
                    }
                })
                .ToList();
            return Complete(dataContext, rows.Select(r => (r.PurchaseId, r.CardId, r.Detail)), layouts);
        }

        /// <summary>
        /// One row per line with an account or item of each purchase quote (status "Q"), as for
        /// bills; nothing is applied to a quote.
        /// </summary>
        public IEnumerable<IPurchaseDetail> GetPurchaseQuotes(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFPurchaseQuoteProperty> properties = dataContext.GetTable<PFPurchaseQuoteProperty>();
            // Same layout rule, keyed here by PurchaseQuoteId.
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.PurchaseQuoteId, p.ValueInt }).ToList()
                .GroupBy(p => p.PurchaseQuoteId).ToDictionary(g => g.Key, g => g.First().ValueInt.GetValueOrDefault());
            IQueryable<PFPurchaseQuoteLine> lines = dataContext.GetTable<PFPurchaseQuoteLine>();
            // AppliedAmount is fixed at 0, and PurchaseId is ParentPurchaseQuoteId to match
            // layouts.
            var rows = lines
                .Where(l => l.AccountId != null || l.ItemId != null)
                .OrderBy(l => l.PurchaseQuote.DateOccurred)
                .ThenBy(l => l.ParentPurchaseQuoteId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new
                {
                    PurchaseId = l.ParentPurchaseQuoteId,
                    l.PurchaseQuote.CardId,
                    Detail = new PurchaseDetail
                    {
                        PurchaseNumber = l.PurchaseQuote.Description,
                        PurchaseStatus = "Q",
                        DateOccurred = l.PurchaseQuote.DateOccurred,
                        SupplierName = l.PurchaseQuote.Card.IsIndividual ? l.PurchaseQuote.Card.Name + ", " + l.PurchaseQuote.Card.Name2 : l.PurchaseQuote.Card.CompanyName,
                        SupplierInvoiceNumber = l.PurchaseQuote.ReferenceForCard,
                        Description = l.Description,
                        AccountId = l.Account.Identifier,
                        Amount = l.Amount ?? 0m,
                        JobId = l.Job.Identifier,
                        CachedAmount = l.PurchaseQuote.CachedAmount,
                        CachedTaxAmount = l.PurchaseQuote.CachedTaxAmount,
                        AppliedAmount = 0m
                    }
                })
                .ToList();
            return Complete(dataContext, rows.Select(r => (r.PurchaseId, r.CardId, r.Detail)), layouts);
        }

        /// <summary>
        /// Gives each purchase line its purchase's layout (0 where it has none) and its supplier's
        /// tags (an empty list where the card has none).
        /// </summary>
        private IEnumerable<IPurchaseDetail> Complete(IEFFlatPresentationContext dataContext, IEnumerable<(int PurchaseId, int? CardId, PurchaseDetail Detail)> rows, Dictionary<int, int> layouts)
        {
            // Tags are read once per call, from the same context as the lines.
            var tags = GetTags(dataContext);
            // ToList runs the lambda, and so its writes to each detail, exactly once here. If the
            // sequence were returned lazily, those writes would run again on every enumeration.
            return rows.Select(r =>
            {
                int layout;
                List<string> cardTags;
                // With layouts {12: 3}, a row of purchase 12 gets layout 3 and a row of purchase
                // 13 gets 0.
                r.Detail.PurchaseLayout = layouts.TryGetValue(r.PurchaseId, out layout) ? layout : 0;
                // A null CardId skips the lookup and gets an empty list. A found card's list is
                // shared, not copied, by all of that card's rows.
                r.Detail.TagsList = r.CardId.HasValue && tags.TryGetValue(r.CardId.Value, out cardTags) ? cardTags : new List<string>();
                return (IPurchaseDetail)r.Detail;
            }).ToList();
        }
    }
}
