/*
 * Builds the sales-side business insight summaries: supplier purchase history, the ten best or
 * worst selling items in a financial year, cumulative sales against budget, a four-month forecast
 * of recurring sales, and counts of sales activities. Each database method opens its own EF data
 * context and turns its results into lists before disposing it. Where the connection cannot handle
 * complex SQL, a simpler query path is used. The forecast works in memory on recurring schedules
 * that the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities;
using Expression = System.Linq.Expressions.Expression;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
	{
		public IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> GetSupplierPurchaseHistory(DateTime startOfFinancialYear)
		{
			using (var context = CreateEFDataContext())
			{
				var result = CompanyFile.Connection.CanHandleComplexSQL
					? GetSupplierPurchaseHistorySql(startOfFinancialYear, context)
					: GetSupplierPurchaseHistorySqlCe(startOfFinancialYear, context);

				// ToList runs the query inside the using block, because enumerating it after the
				// context is disposed would fail.
				return result.ToList();
			}
		}

		internal IEnumerable<IBusinessInsightsTopSellingItemsSummary> GetTopSellingItems(DateTime startOfFinancialYear,
			SellingItemsDisplayOptions sellingItemsDisplayOptions,
			bool includesInactiveItems)
		{
			using (var context = CreateEFDataContext())
			{
				var evts = context.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent>();
				var lines = context.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventItemLine>();

				// Sale lines are joined to their parent sale event through ParentBusinessEventId,
				// and line amounts are summed per item number.
				var topSellingQ = evts
					.Join(lines,
						evt => evt.RecordID,
						line => line.ParentBusinessEventId,
						(evt, line) => new { evt, line })
					.Where(byd =>
						byd.evt.DateOccurred >= startOfFinancialYear &&
						byd.evt.DateOccurred < startOfFinancialYear.AddMonths(12) &&
						(includesInactiveItems || byd.line.Item.IsInactive == false))
					.GroupBy(
						byd => new { ItemNumber = byd.line.Item.ItemNumber },
						byd => byd.line.Amount)
					.Select(grp => new BusinessInsightsTopSellingItemsSummary
					{
						Description = grp.Key.ItemNumber,
						Value = grp.Sum().Value
					});

				// Any option other than BestSellingByValue sorts ascending, so the lowest sellers
				// come first. Ties are broken by item number so the top ten stays stable.
				topSellingQ = sellingItemsDisplayOptions == SellingItemsDisplayOptions.BestSellingByValue
					? topSellingQ.OrderByDescending(s => s.Value).ThenBy(s => s.Description)
					: topSellingQ.OrderBy(s => s.Value).ThenBy(s => s.Description);

				// At most ten real rows are kept, then the list is padded to ten with zero-value
				// rows whose description is a run of spaces as long as the index passed in.
				return topSellingQ
					.Take(10)
					.ToList()
					.AndFillUpWith(10, index =>
						new BusinessInsightsTopSellingItemsSummary
						{
							Description = new string(' ', index),
							Value = decimal.Zero
						});
			};
		}

		internal IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetCollection> GetSalesVSBudget(DateTime fromDate)
		{
			using (var context = CreateEFDataContext())
			{
				return new List<IBusinessInsightsCumulativeSalesVSBudgetCollection>
				{
					new BusinessInsightsSalesVSBudgetCollection
					{
						Budget = GetBudget(context, fromDate)
							.ValidateSalesVSBudgetQuarterlyData(fromDate)
							.OrderBy(s => s.DateOccured)
							.ToList(),

						Actual = GetSales(context, fromDate, !CompanyFile.Connection.CanHandleComplexSQL)
							.ValidateSalesVSBudgetQuarterlyData(fromDate)
							.OrderBy(s => s.DateOccured)
							.ToList()
					}
				};
			}
		}

		internal IEnumerable<IBusinessInsightsCumulativeSalesForecastCollection> GetSalesForecast(
			IEnumerable<IScheduleList> recurringSales, DateTime fromDate)
		{
			// Materialised once so that both the order and invoice forecasts enumerate the same
			// schedules.
			var repeatingSales = recurringSales.ToList();
			return new List<IBusinessInsightsCumulativeSalesForecastCollection>
			{
				new BusinessInsightsSalesForecastCollection
				{
					Order = GetForecastSalesData(fromDate, repeatingSales, TemplateType.Order).ValidateForecastSalesQuarterlyData(fromDate).ToList(),
					Invoice = GetForecastSalesData(fromDate,repeatingSales, TemplateType.Invoice).ValidateForecastSalesQuarterlyData(fromDate).ToList()
				}
			};
		}

		private static IEnumerable<BusinessInsightsSalesForecastSummary> GetForecastSalesData(DateTime today,
			IEnumerable<IScheduleList> recurringSales, TemplateType type)
		{
			var newSchList = new List<IScheduleList>();

			// Order templates are always included. Invoice templates count only when their amount
			// is positive.
			recurringSales.OfType<ScheduleList>()
				.Where(s => s.TemplateType == type &&
							(s.TemplateType == TemplateType.Order ||
							(s.TemplateType == TemplateType.Invoice && s.TemplateAmount > 0)))
				.ForEach(sch =>
				{
					// Each occurrence due before the four-month horizon is recorded. The schedule
					// is then cloned and rescheduled, so the instance already added keeps its own
					// NextDue.
					while (!sch.IsExpired && sch.NextDue < today.AddMonths(4))
					{
						newSchList.Add(sch);
						sch = (ScheduleList)sch.Clone();
						sch.Reschedule(sch);
					}
				});

			// Occurrences due before today are dropped. The rest are grouped by calendar month.
			// Because of the sort, DateOccured is the earliest due date in that month, and amounts
			// of 100 and 50 in one month give a Value of 150.
			return newSchList
				.Where(sale => sale.NextDue.Value >= today && sale.NextDue.Value < today.AddMonths(4))
				.OrderBy(sale => sale.NextDue.Value)
				.GroupBy(sale => new DateTime(sale.NextDue.Value.Year, sale.NextDue.Value.Month, 1))
				.Select(grouped => new BusinessInsightsSalesForecastSummary
				{
					DateOccured = grouped.First().NextDue.Value,
					Value = grouped.Sum(s => s.TemplateAmount)
				});
		}

		internal IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetSalesActivities(
			SalesActivitiesDisplayOptions displayOptions, bool showOpenSalesOnly, DateTime fromDate)
		{
			using (var context = CreateEFDataContext())
			{
				// Item1 holds invoices and Item2 holds credit notes.
				var salesAndCreditNote = GetSalesAndCreditNote(context, fromDate, displayOptions, showOpenSalesOnly);
				var result = new BusinessInsightsSalesActivitiesCollection
				{
					Invoice = salesAndCreditNote.Item1,
					CreditNote = salesAndCreditNote.Item2,
					Order = GetSalesOrder(context, fromDate, displayOptions, showOpenSalesOnly),
					Quote = GetSalesQuote(context, fromDate, displayOptions, showOpenSalesOnly)
				};

				// The conversion runs only after all four collections are filled.
				if (displayOptions == SalesActivitiesDisplayOptions.ShowUnfilledSalesPercent)
					result.ConvertToPercent();

				return new List<IBusinessInsightsCumulativeSalesActivitiesCollection>
				{
					result
				};
			}
		}
	}
}
