/*
 * Builds and caches, for sales reports, a list of time-billing sale lines, each paired with the
 * summed cost of sale of its sale's activity transaction. The list is stored in one of two shared
 * fields chosen by isDateBefore. GetCard maps nullable card columns into a card summary.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        internal List<SimpleActivityBusinessEvent> GetActivityBusinessEventList(IEFFlatPresentationContext dataContext, bool isDateBefore,
            DateTime fromDate, DateTime toDate)
        {
            // Once a list is stored for a flag value, later calls with that flag return it without
            // querying, whatever fromDate and toDate are passed.
            if (isDateBefore && ActivityBusinessEventList_DateBefore != null)
            {
                return ActivityBusinessEventList_DateBefore;
            }
            if (!isDateBefore && ActivityBusinessEventList_DateAfter != null)
            {
                return ActivityBusinessEventList_DateAfter;
            }

            // This query is not run here; the join and the cost-of-sale filter below both reuse it
            // as a subquery. Both date bounds are inclusive.
            var sales = (from sale in dataContext.GetTable<PFBusinessEvent>()
                where sale.Type == PSaleEvent.PSaleEvent_TypeId && sale.DateOccurred >= fromDate && sale.DateOccurred <= toDate
                select sale);

            // RecordID is cast to int? so both anonymous key types match the nullable
            // ParentBusinessEventId. Only time-billing lines join, and ToList runs the query once.
            var billingLines = (from sale in sales
                join saleLine in dataContext.GetTable<PFBusinessEventLine>() on new { SaleEventId = (int?)sale.RecordID, Type = PSaleEventTimeBillingLine.PSaleEventTimeBillingLine_TypeId } equals new { SaleEventId = saleLine.ParentBusinessEventId, saleLine.Type }
                select new {  sale.RecordID, sale.ActivitySlipTransactionId, sale.ActivityTransactionId, saleLine.Amount, saleLine.UnitAmount, saleLine.UnitAmountInclusive, saleLine.UnitCount, saleLine.ActivityId}).ToList();

            var activityTransactionLines = dataContext.GetTable<PFActivityTransactionLine>();
                // Lines without a transaction id are dropped, and null cost amounts count as zero.
                var costOfSaleLines = (from atl in activityTransactionLines
                               where atl.ActivityTransactionId.HasValue && (from x in sales select x.ActivityTransactionId).Contains(atl.ActivityTransactionId)
                               select new {atl.ActivityTransactionId, CostOfSaleAmount = atl.CostOfSaleAmount ?? 0.0m});

            // For example, transaction 42 with line costs 10, null and 5 maps to 15.
            var costOfSalesLookup = costOfSaleLines.GroupBy(atl => atl.ActivityTransactionId).Select(g =>
                new {ActivityTransactionId = g.Key, CostOfSales = g.Sum(a => a.CostOfSaleAmount)}).ToDictionary(x => x.ActivityTransactionId, x => x.CostOfSales);

            // Each billing line takes the total for its sale's ActivityTransactionId, so that id
            // must be a key in the lookup.
            var events = billingLines.Select(a =>
                    new SimpleActivityBusinessEvent(a.RecordID, a.Amount, a.UnitAmount, a.UnitAmountInclusive, a.UnitCount, costOfSalesLookup[a.ActivityTransactionId], a.ActivityId)).ToList();

            if (isDateBefore) ActivityBusinessEventList_DateBefore = events;
            else ActivityBusinessEventList_DateAfter = events;

            return isDateBefore ? ActivityBusinessEventList_DateBefore : ActivityBusinessEventList_DateAfter;
        }

        private static RptCardSummary GetCard(int? cardId, string indentifier,
            short? type,
            bool? isIndividual, string companyName, string name, string name2)
        {
            // A missing card id yields null. Otherwise type and isIndividual must have values,
            // because their .Value is read directly.
            if (cardId == null)
            {
                return null;
            }
            return new RptCardSummary
            {
                Id = cardId.Value,
                CardIdentifier = indentifier,
                Type = (CardType)type.Value,
                IsIndividual = isIndividual.Value,
                CompanyName = companyName,
                Name = name,
                Name2 = name2
            };
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }
    }
}
