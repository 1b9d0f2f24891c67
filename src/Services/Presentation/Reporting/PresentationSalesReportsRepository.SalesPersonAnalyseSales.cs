/*
 * Builds three sales-analysis report row sets from card records in the flat EF data context:
 * employee cards with payroll rates, customer cards with multi-period balances, and employee cards
 * compared across two date ranges. Each method opens its own context and first builds a per-card
 * total-sales lookup for its range with GetCardTotalSalesLookup. It then loads the cards from the
 * shared base query into memory and projects each card into a report row whose TotalSalesValue is
 * read from that lookup. Every query is run with ToList inside the using block, so the returned
 * sequences never touch the disposed context.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using Card_ = VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard;
using CardType_ = VALNEVIK.Huxley.API.Entities.CardType;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region  GetSalesPersonAnalyseSales

        /// <summary>
        /// Returns employee (salesperson) rows sorted by card name, each carrying the first payroll
        /// detail's billing rate and cost per hour.
        /// </summary>
        internal IEnumerable<IRptSalesPersonAnalyseSales> GetSalesPersonAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            // The context lives only for this call, so everything the rows need must be read
            // before the block exits.
            using (var context = CreateEFFlatDataContext())
            {
                // Built once per call and reused for every card, so sales totals are not queried
                // card by card.
                var cardTotalSalesLookup = GetCardTotalSalesLookup(context, CardType_.Employee, fromDate, toDate);

                // Only the first EmployeePayrollDetails row is used, and a card with no rows
                // yields null. This relies on the Include below having loaded that collection.
                Func<Card_, decimal?> GetBillingRate = card => card.EmployeePayrollDetails.FirstOrDefault()?.BillingRate;
                Func<Card_, decimal?> GetCostPerHour = card => card.EmployeePayrollDetails.FirstOrDefault()?.CostPerHour;

                // The Include is what makes the payroll rates available to the two delegates above
                // once the cards are in memory.
                var cards = GetCustomerAndSalesPersonAnalyseSalesBaseQuery(context, CardType_.Employee)
                            .Include(c => c.EmployeePayrollDetails);

                // ToList runs the card query so the projection's helper calls work on in-memory
                // objects. The closing OrderBy is deferred, but it only sorts an in-memory list.
                return cards.ToList()
                       .Select(card => new RptSalesPersonAnalyseSales(card.RecordID)
                                       {
                                           Card = RptCardHelper.InsertFields(RptCardHelper.ToRptCardSummaryWithDETAIL(card), GetIdentifierStringByCard(card)),
                                           TotalSalesValue = GetCardTotalSales(cardTotalSalesLookup, card, fromDate, toDate),
                                           Notes = card.Notes,
                                           Currency = card.Currency == null
                                                          ? null
                                                          : RptCurrencyHelper.ToRptCurrency(card.Currency),
                                           BillingRate = GetBillingRate(card),
                                           CostPerHour = GetCostPerHour(card)
                                       })
                       .ToList()
                       .Cast<IRptSalesPersonAnalyseSales>()
                       .ToList()
                       .OrderBy(a => a.Card.CardName);
            } 
        }

        #endregion


        #region  GetCustomerAnalyseSales

        /// <summary>
        /// Unlike the salesperson reports, a card without a ForeignCurrencyId gets the local
        /// currency instead of a null currency.
        /// </summary>
        internal IEnumerable<IRptCustomerAnalyseSalesMultiPeriod> GetCustomerAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var cardTotalSalesLookup = GetCardTotalSalesLookup(context, CardType_.Customer, fromDate, toDate);

                // Fetched once and shared by every row that has no foreign currency.
                var LocalCurrency = GetLocalCurrency();

                var cards = GetCustomerAndSalesPersonAnalyseSalesBaseQuery(context, CardType_.Customer);

                // Each row's Periods array comes from GetCardMultiPeriodBalance, with fromDate
                // passed as the start date. toDate is not passed, so the period span is decided
                // inside that method.
                Func<Card_, DateTime, decimal[]> GetCardMultiPeriodBalanceMemoryLeakAvoidanceProxy =
                    (card, startDate) => GetCardMultiPeriodBalance(card, startDate);

                // No ordering is applied, so rows keep the order of the base query.
                return cards.ToList()
                       .Select(card => new RptCustomerAnalyseSalesMultiPeriod(card.RecordID)
                                       {
                                           Card = RptCardHelper.InsertFields(RptCardHelper.ToRptCardSummaryWithDETAIL(card), GetIdentifierStringByCard(card)),
                                           TotalSalesValue = GetCardTotalSales(cardTotalSalesLookup, card, fromDate, toDate),
                                           Periods = GetCardMultiPeriodBalanceMemoryLeakAvoidanceProxy(card, fromDate),
                                           Currency = card.ForeignCurrencyId.HasValue
                                                          ? RptCurrencyHelper.ToRptCurrency(card.Currency)
                                                          : LocalCurrency
                                       })
                       .ToList()
                       .Cast<IRptCustomerAnalyseSalesMultiPeriod>()
                       .ToList();
            } 
        }

        #endregion


        #region  GetSalesPersonAnalyseSalesFYComparison

        /// <summary>
        /// fromDate and toDate fill TotalSalesValue, while selectedFromDate and selectedToDate fill
        /// SelectedYearTotalSalesValue, both for the same set of employee cards. Payroll details
        /// are not included here.
        /// </summary>
        internal IEnumerable<IRptSalesPersonAnalyseSalesFYComparison> GetSalesPersonAnalyseSalesFYComparison(
            DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedToDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Two separate lookups are needed because each range is totalled on its own.
                var cardTotalSalesLookup_TotalSalesValue = GetCardTotalSalesLookup(
                    context, CardType_.Employee, fromDate, toDate);
                
                var cardTotalSalesLookup_SelectedYearTotalSalesValue = GetCardTotalSalesLookup(
                    context, CardType_.Employee, selectedFromDate, selectedToDate);

                var reportData = GetCustomerAndSalesPersonAnalyseSalesBaseQuery(context, CardType_.Employee).ToList()
                                 .Select(card => new RptSalesPersonAnalyseSalesFYComparison(card.RecordID)
                                                 {
                                                     Card =
                                                         RptCardHelper.InsertFields(
                                                             RptCardHelper.ToRptCardSummaryWithDETAIL(card),
                                                             GetIdentifierStringByCard(card)),
                                                     TotalSalesValue = GetCardTotalSales(
                                                         cardTotalSalesLookup_TotalSalesValue,
                                                         card, fromDate, toDate),
                                                     SelectedYearTotalSalesValue = GetCardTotalSales(
                                                         cardTotalSalesLookup_SelectedYearTotalSalesValue,
                                                         card, selectedFromDate, selectedToDate),
                                                     Currency = card.Currency == null
                                                                    ? null
                                                                    : RptCurrencyHelper.ToRptCurrency(card.Currency)
                                                 })
                                 .ToList()
                                 .Cast<IRptSalesPersonAnalyseSalesFYComparison>()
                                 .ToList();
                // reportData is already a materialized list, so returning it after the context
                // closes runs no further query.
                return reportData;
            }
        }

        #endregion
    }
}
