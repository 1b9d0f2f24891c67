/*
 * Builds monthly series for business-insights graphs from an EF presentation context. Sales orders
 * and quotes are filtered to a window from three months before today up to one month after,
 * grouped by calendar year and month, and reduced to either a count or a sum of cached amounts.
 * Budget totals for account types 4 and 8 are grouped by month over the same window. The two graph
 * methods open their own context, fill a single income/expenses collection and return it in a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
	{
		/// <summary>
		/// The window is half-open and keeps today's time of day. Each month group reports its
		/// earliest DateOccurred, not the first of the month. Only status 0 is kept when
		/// showOnlyOpenStatus is true.
		/// </summary>
		private static IEnumerable<BusinessInsightsSalesActivitiesSummary> GetSalesOrder(
			IEFPresentationContext context,
			DateTime today,
			SalesActivitiesDisplayOptions displayOptions,
			bool showOnlyOpenStatus)
		{
			var result = from sale in context.GetTable<Huxley.Presentation.Entities.EF.PSaleOrder>()
						 where sale.DateOccurred < today.AddMonths(1) && sale.DateOccurred >= today.AddMonths(-3)
							   && ((showOnlyOpenStatus && sale.Status == 0) || !showOnlyOpenStatus) // Left as sale.Status == 0 because the sale status is mapping to database as a byte and is equal to 0.
						 group new
						 {
							 sale.CachedAmount,
							 sale.DateOccurred
						 } by new
						 {
							 sale.DateOccurred.Year,
							 sale.DateOccurred.Month
						 } into grouped
						 select new BusinessInsightsSalesActivitiesSummary
						 {
							 DateOccured = grouped.Min(g => g.DateOccurred),
							 Value = displayOptions == SalesActivitiesDisplayOptions.QuantityOfItems ?
									 grouped.Count() : grouped.Sum(s => s.CachedAmount)
						 };

			// AsEnumerable moves ValidateQuarterlyData to memory after the grouped query runs, and
			// ToList runs the query while the caller's context is still alive.
			return result.AsEnumerable().ValidateQuarterlyData(today).ToList();
		}

		/// <summary>
		/// Same grouping as GetSalesOrder, but without the status filter.
		/// </summary>
		private static IEnumerable<BusinessInsightsSalesActivitiesSummary> GetSalesQuote(
			IEFPresentationContext context,
			DateTime today,
			SalesActivitiesDisplayOptions displayOptions,
			bool showOnlyOpenStatus)
		{
			var result = from sale in context.GetTable<Huxley.Presentation.Entities.EF.PSaleQuote>()
						 where sale.DateOccurred < today.AddMonths(1) && sale.DateOccurred >= today.AddMonths(-3)
						 group new
						 {
							 sale.DateOccurred,
							 sale.CachedAmount
						 } by new
						 {
							 sale.DateOccurred.Year,
							 sale.DateOccurred.Month
						 } into grouped
						 select new BusinessInsightsSalesActivitiesSummary
						 {
							 DateOccured = grouped.Min(g => g.DateOccurred),
							 Value = displayOptions == SalesActivitiesDisplayOptions.QuantityOfItems ?
									 grouped.Count() : grouped.Sum(s => s.CachedAmount)
						 };

			return result.AsEnumerable().ValidateQuarterlyData(today).ToList();
		}

		private static IQueryable<BusinessInsightsSalesVSBudgetSummary> GetBudget(IEFPresentationContext context, DateTime today)
		{
			var accountTypes = new short[] { 4, 8 };
			// Dates are encoded as yyyyMMdd integers so they can be compared with Year*10000 +
			// Month*100 + 1, the first day of each budget month.
			var fromDate = int.Parse(today.AddMonths(-3).ToString("yyyyMMdd"));
			var toDate = int.Parse(today.AddMonths(1).ToString("yyyyMMdd"));

			var result = (from ab in context.GetTable<Huxley.Presentation.Entities.EF.PAccountBudget>()
						  where (ab.Year * 10000) + (ab.Month * 100) + 1 < toDate && (ab.Year * 10000) + (ab.Month * 100) + 1 >= fromDate && Enumerable.Contains(accountTypes, ab.Account.AcctType)
						  group ab.Amount by new
						  {
							  ab.Year,
							  ab.Month
						  } into grouped
						  select new BusinessInsightsSalesVSBudgetSummary
						  {
							  DateOccured = new DateTime(grouped.Key.Year, grouped.Key.Month, 1),
							  Value = grouped.Sum()
						  });

			// The query is returned without being run, so it must be enumerated before the context
			// is disposed.
			return result;
		}

		internal IEnumerable<IBusinessInsightsCumulativePLCollection> GetCumulativeIncomeExpensesProfitGraph(DateTime startOfFinancialYear)
		{
			// The context is disposed on return, so every query inside must be run before then.
			using (var context = CreateEFDataContext())
			{
				var result = new List<IBusinessInsightsCumulativePLCollection>();

				var ie = new BusinessInsightsIncomeExpensesCollection();
				result.Add(ie);
				CreateIncomeGraph(ie, context, startOfFinancialYear, true);
				CreateExpensesGraph(ie, context, startOfFinancialYear, true);
				// CreateProfitGraph is given no context, only the collection filled by the two
				// calls above and the start date.
				CreateProfitGraph(ie, startOfFinancialYear);
				return result;
			}
		}

		internal IEnumerable<IBusinessInsightsCumulativePLCollection> GetIncomeExpensesGraph(DateTime startOfFinancialYear)
		{
			using (var context = CreateEFDataContext())
			{
				var result = new List<IBusinessInsightsCumulativePLCollection>();

				var ie = new BusinessInsightsIncomeExpensesCollection();
				result.Add(ie);
				// The false flag here, against true in the cumulative method, is the only
				// difference between the two income and expense calls.
				CreateIncomeGraph(ie, context, startOfFinancialYear, false);
				CreateExpensesGraph(ie, context, startOfFinancialYear, false);
				return result;
			}
		}
	}
}
