/*
 * Builds two sales reports from the flat presentation data context: a per-salesperson analysis
 * with total sales and period balances, and a per-item comparison of sales, units, cost and gross
 * profit over two date ranges. Each report method opens its own context, loads the rows with their
 * related data eagerly, brings them into memory and then fills one report object per row through
 * helpers of the partial class. Both methods finish building their lists before the context is
 * disposed.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.EntityFrameworkCore;

using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;


    public partial class PresentationSalesReportsRepository 
    {
        /// <summary>
        /// Returns one report row per employee card; fromDate and toDate bound the total sales,
        /// while only fromDate is passed on for the period balances.
        /// </summary>
        internal IEnumerable<IRptSalesPersonAnalyseSalesMultiPeriod> GetSalesPersonAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            // Periods are filled through this delegate, which only forwards the card and date to
            // GetCardMultiPeriodBalance.
            Func<PFCard, DateTime, decimal[]> getCardMultiPeriodBalanceMemoryLeakAvoidanceProxy = (card, date) => GetCardMultiPeriodBalance(card, date);

            using (var dataContext = CreateEFFlatDataContext())
            {
                // The sales totals for all employee cards are looked up once for the whole range,
                // and each card then reads its own total from this lookup.
                var cardTotalSalesLookup = GetCardTotalSalesLookup(dataContext, CardType.Employee, fromDate, toDate);

                var query = GetCustomerAndSalesPersonAnalyseSalesBaseQuery(dataContext, CardType.Employee);

                // The first ToList loads the cards so that the mapping runs in memory; the later
                // ToList makes the mapping run at once, while dataContext is still open inside the
                // using block, instead of when the caller enumerates.
                return query.ToList().Select(card => new RptSalesPersonAnalyseSalesMultiPeriod(card.RecordID)
                {
                    Card = RptCardHelper.InsertFields(RptCardHelper.ToRptCardSummaryWithDETAIL(card, null), GetIdentifierStringByCard(card)),
                    TotalSalesValue = GetCardTotalSales(cardTotalSalesLookup, card, fromDate, toDate),
                    Periods = getCardMultiPeriodBalanceMemoryLeakAvoidanceProxy(card, fromDate),
                    Currency = card.Currency != null ? RptCurrencyHelper.ToRptCurrency(card.Currency) : null //this is expected to be nullable in rpt objects, by design
                }).ToList().Cast<IRptSalesPersonAnalyseSalesMultiPeriod>().ToList();
            }  
        }

        /// <summary>
        /// Selects cards of one type and eagerly loads the register, currency, tags, custom fields
        /// and custom list values that the card report helpers read.
        /// </summary>
        private IQueryable<PFCard> GetCustomerAndSalesPersonAnalyseSalesBaseQuery(IEFFlatPresentationContext dataContext, CardType cardType)
        {
            // CardType is compared as a short, so the enum is cast before it goes into the query
            // expression.
            var cardTypeValue = (short)cardType;
            return dataContext.GetTable<PFCard>()
                .Where(card => card.CardType == cardTypeValue)
                .Include(c => c.CardRegister)
                .Include(c => c.Currency)
                .Include(c => c.CardTagMapping)
                    .ThenInclude(ctm => ctm.Tag)
                .Include(c => c.CardCustomFieldValue)
                .Include(c => c.CardCustomListValue)
                    .ThenInclude(cclv => cclv.CustomListValue.CustomList)
                .Select(card => card);
        }

        [Huxley.Services.Presentation.Core.PLTransformationAttribute(Huxley.Services.Presentation.Core.PLTransformationComplexity.M, Huxley.Services.Presentation.Core.PLTransformationStatus.Done)]
        internal IEnumerable<IRptItemAnalyseSalesFYComparison> GetItemAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedToDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Only items with an income account are loaded; each one is paired with its report
                // object so the totals can be filled in later.
                var items = dataContext.GetTable<PFItem>()
                    .Include(i => i.SoldItem)
                    .Include(i => i.PurchasedItem)
                    .Include(i => i.InventoriedItem)
                    .Include(i => i.InventoryCustomListValue)
                    .Include(i => i.ItemCustomFieldValue)
                    .Include(i => i.ItemRegister)
                    .Where(item => item.IncomeAccountId.HasValue)
                    .ToList()
                    .Select(item =>
                    {
                        return new
                        {
                            pItem = item,
                            report = new RptItemAnalyseSalesFYComparison(item.RecordID)
                            {
                                ItemSummary = PresentationDomainReportEntityFactory.CreateRptItemSummary(item) ?? new RptItemSummary(),
                                ItemDetail = new RptItemDetail(item, item.SoldItem.FirstOrDefault(), item.PurchasedItem.FirstOrDefault()),
                            }
                        };
                    })
                    .ToList();

                foreach (var dataSet in items)
                {
                    // The accumulators start at zero for each item; the unprefixed ones hold the
                    // fromDate to toDate range and the b-prefixed ones hold the selected range.
                    decimal itemSales = 0, itemCOS = 0, itemUnits = 0, bitemSales = 0, bitemCOS = 0, bitemUnits = 0, itemOtherTotal = 0, bitemOtherTotal = 0;
                    GetItemTotalSales(dataContext, dataSet.pItem, fromDate, toDate, ref itemSales, ref itemCOS, ref itemUnits, ref itemOtherTotal);
                    GetItemTotalSales(dataContext, dataSet.pItem, selectedFromDate, selectedToDate, ref bitemSales, ref bitemCOS, ref bitemUnits, ref bitemOtherTotal);

                    dataSet.report.TotalSales = itemSales;
                    dataSet.report.SelectedYearTotalSales = bitemSales;
                    dataSet.report.TotalUnits = itemUnits;
                    dataSet.report.SelectedYearTotalUnits = bitemUnits;
                    dataSet.report.CostOfSales = itemCOS;
                    dataSet.report.SelectedYearCostOfSales = bitemCOS;
                    // Gross profit is sales minus cost of sales for each range, so sales of 1000
                    // with cost 600 give 400.
                    dataSet.report.GrossProfit = dataSet.report.TotalSales - dataSet.report.CostOfSales;
                    dataSet.report.SelectedYearGrossProfit = dataSet.report.SelectedYearTotalSales - dataSet.report.SelectedYearCostOfSales;
                }
                // Rows are returned ordered by the item's record Id.
                return items
                    .Select(x => x.report)
                    .OrderBy(x => x.Id)
                    .ToList();
            }
        }


    }
}
