using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Services.Helpers.ImportExportService;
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
        /// One row per line with an account or item of each sale invoice (status "I") dated
        /// between the two days (a null bound is open; both inclusive), in date, invoice and line
        /// order. Open keeps the invoices not yet closed, Closed those closed, Credit those whose
        /// total is below zero; any other type keeps every invoice. Account identifiers are as
        /// stored.
        /// </summary>
        public IEnumerable<ISaleDetail> GetSaleInvoices(IEFFlatPresentationContext dataContext, DateTime? from, DateTime? to, ExportSaleRegisterType type)
        {
            IQueryable<PFEventProperty> properties = dataContext.GetTable<PFEventProperty>();
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.BusinessEventId, p.ValueInt }).ToList()
                .GroupBy(p => p.BusinessEventId).ToDictionary(g => g.Key, g => g.First().ValueInt);
            IQueryable<PFBusinessEventLine> lines = dataContext.GetTable<PFBusinessEventLine>()
                .Where(l => l.BusinessEvent.Type == PSaleEvent.PSaleEvent_TypeId && (l.AccountId != null || l.ItemId != null)
                            && (from == null || l.BusinessEvent.DateOccurred >= from) && (to == null || l.BusinessEvent.DateOccurred <= to));
            if (type == ExportSaleRegisterType.Open)
                lines = lines.Where(l => l.BusinessEvent.CachedDateClosed == null);
            else if (type == ExportSaleRegisterType.Closed)
                lines = lines.Where(l => l.BusinessEvent.CachedDateClosed != null);
            else if (type == ExportSaleRegisterType.Credit)
                lines = lines.Where(l => (l.BusinessEvent.CachedAmount ?? 0m) + (l.BusinessEvent.CachedTaxAmount ?? 0m) < 0m);

            var rows = lines
                .OrderBy(l => l.BusinessEvent.DateOccurred)
                .ThenBy(l => l.ParentBusinessEventId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new SaleDetail
                {
                    EventRecordId = l.ParentBusinessEventId,
                    SaleNumber = l.BusinessEvent.Description,
                    SaleStatus = "I",
                    DateOccurred = l.BusinessEvent.DateOccurred,
                    CardRecordId = l.BusinessEvent.CardId,
                    CustomerName = l.BusinessEvent.Card.IsIndividual ? l.BusinessEvent.Card.Name + ", " + l.BusinessEvent.Card.Name2 : l.BusinessEvent.Card.CompanyName,
                    CustomerPONumber = l.BusinessEvent.ReferenceForCard,
                    Description = l.Description,
                    AccountId = l.Account.Identifier,
                    Amount = l.Amount ?? 0m,
                    JobId = l.Job.Identifier,
                    CachedAmount = l.BusinessEvent.CachedAmount ?? 0m,
                    CachedTaxAmount = l.BusinessEvent.CachedTaxAmount ?? 0m,
                    AppliedAmount = l.BusinessEvent.AppliedAmount ?? 0m
                })
                .ToList();
            return WithLayouts(rows, layouts);
        }

        /// <summary>
        /// One row per line with an account or item of each sale order (status "O") dated between
        /// the two days, as for invoices; Credit keeps the orders whose total is below zero. The
        /// deposits taken on an order are its amount applied.
        /// </summary>
        public IEnumerable<ISaleDetail> GetSaleOrders(IEFFlatPresentationContext dataContext, DateTime? from, DateTime? to, ExportSaleRegisterType type)
        {
            IQueryable<PFSaleOrderProperty> properties = dataContext.GetTable<PFSaleOrderProperty>();
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.SaleOrderId, p.ValueInt }).ToList()
                .GroupBy(p => p.SaleOrderId).ToDictionary(g => g.Key, g => g.First().ValueInt);
            IQueryable<PFSaleOrderLine> lines = dataContext.GetTable<PFSaleOrderLine>()
                .Where(l => (l.AccountId != null || l.ItemId != null)
                            && (from == null || l.SaleOrder.DateOccurred >= from) && (to == null || l.SaleOrder.DateOccurred <= to));
            if (type == ExportSaleRegisterType.Credit)
                lines = lines.Where(l => l.SaleOrder.CachedAmount + l.SaleOrder.CachedTaxAmount < 0m);

            var rows = lines
                .OrderBy(l => l.SaleOrder.DateOccurred)
                .ThenBy(l => l.ParentSaleOrderId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new SaleDetail
                {
                    EventRecordId = l.ParentSaleOrderId,
                    SaleNumber = l.SaleOrder.Description,
                    SaleStatus = "O",
                    DateOccurred = l.SaleOrder.DateOccurred,
                    CardRecordId = l.SaleOrder.CardId,
                    CustomerName = l.SaleOrder.Card.IsIndividual ? l.SaleOrder.Card.Name + ", " + l.SaleOrder.Card.Name2 : l.SaleOrder.Card.CompanyName,
                    CustomerPONumber = l.SaleOrder.ReferenceForCard,
                    Description = l.Description,
                    AccountId = l.Account.Identifier,
                    Amount = l.Amount ?? 0m,
                    JobId = l.Job.Identifier,
                    CachedAmount = l.SaleOrder.CachedAmount,
                    CachedTaxAmount = l.SaleOrder.CachedTaxAmount,
                    AppliedAmount = l.SaleOrder.AllocatedAmount ?? 0m
                })
                .ToList();
            return WithLayouts(rows, layouts);
        }

        /// <summary>
        /// One row per line with an account or item of each sale quote (status "Q") dated between
        /// the two days, as for orders; nothing is applied to a quote.
        /// </summary>
        public IEnumerable<ISaleDetail> GetSaleQuotes(IEFFlatPresentationContext dataContext, DateTime? from, DateTime? to, ExportSaleRegisterType type)
        {
            IQueryable<PFSaleQuoteProperty> properties = dataContext.GetTable<PFSaleQuoteProperty>();
            var layouts = properties.Where(p => p.Name == Layout).Select(p => new { p.SaleQuoteId, p.ValueInt }).ToList()
                .GroupBy(p => p.SaleQuoteId).ToDictionary(g => g.Key, g => g.First().ValueInt);
            IQueryable<PFSaleQuoteLine> lines = dataContext.GetTable<PFSaleQuoteLine>()
                .Where(l => (l.AccountId != null || l.ItemId != null)
                            && (from == null || l.SaleQuote.DateOccurred >= from) && (to == null || l.SaleQuote.DateOccurred <= to));
            if (type == ExportSaleRegisterType.Credit)
                lines = lines.Where(l => l.SaleQuote.CachedAmount + l.SaleQuote.CachedTaxAmount < 0m);

            var rows = lines
                .OrderBy(l => l.SaleQuote.DateOccurred)
                .ThenBy(l => l.ParentSaleQuoteId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new SaleDetail
                {
                    EventRecordId = l.ParentSaleQuoteId,
                    SaleNumber = l.SaleQuote.Description,
                    SaleStatus = "Q",
                    DateOccurred = l.SaleQuote.DateOccurred,
                    CardRecordId = l.SaleQuote.CardId,
                    CustomerName = l.SaleQuote.Card.IsIndividual ? l.SaleQuote.Card.Name + ", " + l.SaleQuote.Card.Name2 : l.SaleQuote.Card.CompanyName,
                    CustomerPONumber = l.SaleQuote.ReferenceForCard,
                    Description = l.Description,
                    AccountId = l.Account.Identifier,
                    Amount = l.Amount ?? 0m,
                    JobId = l.Job.Identifier,
                    CachedAmount = l.SaleQuote.CachedAmount,
                    CachedTaxAmount = l.SaleQuote.CachedTaxAmount,
                    AppliedAmount = 0m
                })
                .ToList();
            return WithLayouts(rows, layouts);
        }

        /// <summary>Gives each sale line its sale's stored layout (null where it has none).</summary>
        private static IEnumerable<ISaleDetail> WithLayouts(List<SaleDetail> rows, Dictionary<int, int?> layouts)
        {
            foreach (var row in rows)
            {
                int? layout;
                row.SaleLayout = layouts.TryGetValue(row.EventRecordId.GetValueOrDefault(), out layout) ? layout : null;
            }

            return rows.Cast<ISaleDetail>().ToList();
        }
    }
}
