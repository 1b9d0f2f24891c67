using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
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
        /// order, with the invoice's stored layout. Open keeps the invoices not yet closed, Closed
        /// those closed, Credit those whose total is below zero; any other type keeps every
        /// invoice. Account identifiers are formatted for the export.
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
            foreach (var row in rows)
            {
                int? layout;
                row.SaleLayout = layouts.TryGetValue(row.EventRecordId.GetValueOrDefault(), out layout) ? layout : null;
                row.AccountId = GetFormattedAccountIdentifier(CompanyFile, row.AccountId, true);
            }

            return rows.Cast<ISaleDetail>().ToList();
        }

        /// <summary>
        /// One row per line with an account or item of each sale order (status "O") dated between
        /// the two days, as for invoices; Credit keeps the orders whose total is below zero. The
        /// layout is the kind of line; the deposits taken on an order are its amount applied.
        /// </summary>
        public IEnumerable<ISaleDetail> GetSaleOrders(IEFFlatPresentationContext dataContext, DateTime? from, DateTime? to, ExportSaleRegisterType type)
        {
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
                    SaleLayout = l.Type,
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
            rows.ForEach(r => r.AccountId = GetFormattedAccountIdentifier(CompanyFile, r.AccountId, true));
            return rows.Cast<ISaleDetail>().ToList();
        }

        /// <summary>
        /// One row per line with an account or item of each sale quote (status "Q") dated between
        /// the two days, as for orders; nothing is applied to a quote. The layout, activity or item,
        /// tax, tax inclusive flag and freight come from the quote's properties and lines.
        /// </summary>
        public IEnumerable<ISaleDetail> GetSaleQuotes(IEFFlatPresentationContext dataContext, DateTime? from, DateTime? to, ExportSaleRegisterType type)
        {
            IQueryable<PFSaleQuoteLine> lines = dataContext.GetTable<PFSaleQuoteLine>()
                .Where(l => (l.AccountId != null || l.ItemId != null)
                            && (from == null || l.SaleQuote.DateOccurred >= from) && (to == null || l.SaleQuote.DateOccurred <= to));
            if (type == ExportSaleRegisterType.Credit)
                lines = lines.Where(l => l.SaleQuote.CachedAmount + l.SaleQuote.CachedTaxAmount < 0m);

            var rows = lines
                .OrderBy(l => l.SaleQuote.DateOccurred)
                .ThenBy(l => l.ParentSaleQuoteId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new
                {
                    l.TaxTransactionId,
                    l.Type,
                    ActivityIdentifier = l.Activity.Identifier,
                    l.Item.ItemNumber,
                    Detail = new SaleDetail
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
                    }
                })
                .ToList();
            GetSaleDetailProperties(rows.Select(r => (r.Detail, r.TaxTransactionId, (int?)r.Type, r.ActivityIdentifier, r.ItemNumber)).ToList());
            return rows.Select(r => r.Detail).Cast<ISaleDetail>().ToList();
        }

        /// <summary>
        /// The stored properties of the given sale quotes, by quote: name, type and the boolean and
        /// integer values.
        /// </summary>
        private Dictionary<int, List<(int SaleQuoteId, string Name, int Type, bool? Bool, int? Int)>> GetSaleQuoteProperties(List<int> saleQuoteIds)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFSaleQuoteProperty> properties = dataContext.GetTable<PFSaleQuoteProperty>();
                return properties.Where(p => saleQuoteIds.Contains(p.SaleQuoteId))
                    .Select(p => new { p.SaleQuoteId, p.Name, p.Type, p.ValueBool, p.ValueInt })
                    .ToList()
                    .GroupBy(p => p.SaleQuoteId)
                    .ToDictionary(g => g.Key, g => g.Select(p => (p.SaleQuoteId, p.Name, p.Type, p.ValueBool, p.ValueInt)).ToList());
            }
        }

        /// <summary>The tax of a line: the sum of its tax transaction's components; null without one.</summary>
        private decimal? GetEffectiveTaxAmount(int? taxTransactionId)
        {
            if (!taxTransactionId.HasValue)
                return null;
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFTaxTransactionComponent> components = dataContext.GetTable<PFTaxTransactionComponent>();
                return components.Where(c => c.TaxTransactionId == taxTransactionId.Value).Sum(c => c.Amount);
            }
        }

        /// <summary>The freight of a sale quote before tax: the sum of its freight lines.</summary>
        private decimal GetFreightAmount(int saleQuoteId)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFSaleQuoteLine> lines = dataContext.GetTable<PFSaleQuoteLine>();
                return lines.Where(l => l.ParentSaleQuoteId == saleQuoteId && l.Type == (int)SaleQuoteLineTypes.Freight).Sum(l => l.Amount) ?? 0m;
            }
        }

        /// <summary>The tax on a sale quote's freight: the tax components of its freight lines.</summary>
        private decimal GetFreightTaxAmount(int saleQuoteId)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFSaleQuoteLine> lines = dataContext.GetTable<PFSaleQuoteLine>();
                IQueryable<PFTaxTransactionComponent> components = dataContext.GetTable<PFTaxTransactionComponent>();
                return lines.Where(l => l.ParentSaleQuoteId == saleQuoteId && l.Type == (int)SaleQuoteLineTypes.Freight)
                    .Join(components, l => l.TaxTransactionId, c => (int?)c.TaxTransactionId, (l, c) => c.Amount)
                    .Sum();
            }
        }

        /// <summary>The tax code of a sale quote's first freight line; null without one.</summary>
        private int? GetFreightTaxCodeId(int saleQuoteId)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFSaleQuoteLine> lines = dataContext.GetTable<PFSaleQuoteLine>();
                return lines.Where(l => l.ParentSaleQuoteId == saleQuoteId && l.Type == (int)SaleQuoteLineTypes.Freight && l.TaxTransactionId != null)
                    .OrderBy(l => l.LineNumber)
                    .Select(l => (int?)l.TaxTransaction.TaxCodeId)
                    .FirstOrDefault();
            }
        }

        /// <summary>The tags of each of the given cards that has any.</summary>
        private IEnumerable<(int cardId, List<string> tagList)> GetCardTags(IEnumerable<int> cardRecordIdList)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                var tags = GetTags(dataContext);
                return cardRecordIdList.Where(tags.ContainsKey).Select(id => (id, tags[id])).ToList();
            }
        }
    }
}
