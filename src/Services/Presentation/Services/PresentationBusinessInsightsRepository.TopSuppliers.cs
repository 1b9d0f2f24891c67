/*
 * Ranks suppliers by net purchase value over a financial year and pads the list to ten rows. It
 * also sums aged payables into date buckets, either by purchase date or by due date.
 * GetTopSuppliers builds one query over the flat data context, runs it, then passes the result to
 * the padding helper. Both ageing helpers turn offsets from today into days or months depending on
 * dailyAgeing. A bounded bucket covers from-date inclusive to to-date exclusive, and an open
 * bucket takes everything before the from-date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// Purchases fall in the window from the start date up to, but not including, twelve months
        /// later. Each one counts as its cached amount, with null as zero, minus its freight line
        /// amount. The ten largest totals per card are joined to cards for a display name, then
        /// sorted ascending, so the biggest supplier ends up last.
        /// </summary>
        internal IEnumerable<IBusinessInsightsTopSuppliersSummary> GetTopSuppliers(DateTime startOfFinancialYear, int numberPeriods)
        {
            using (var entities = CreateEFFlatDataContext())
            {
                // DefaultIfEmpty keeps purchases that have no freight line, and
                // GetValueOrDefault(0) then subtracts nothing from them.
                var query = entities.GetTable<PFBusinessEvent>()
                     .Where(purchase => purchase.DateOccurred >= startOfFinancialYear
                          && purchase.DateOccurred < startOfFinancialYear.AddMonths(12)
                          && purchase.Type == PPurchaseEvent.PPurchaseEvent_TypeId)
  .SelectMany(purchase => purchase.BusinessEventLine.Where(x => x.Type == PPurchaseEventFreightLine.PPurchaseEventFreightLine_TypeId).DefaultIfEmpty(),
      (p, l) => new
      {
          p.CardId,
          Value = p.CachedAmount.GetValueOrDefault() - l.Amount.GetValueOrDefault(0),
      })
      .GroupBy(purchase => new { purchase.CardId },
          purchase => new { purchase.Value },
          (x, y) => new
          {
              x.CardId,
              Value = y.Sum(purchase => purchase.Value),
          })
      .OrderByDescending(purchase => purchase.Value)
      .Take(10)
      .Join(
          entities.GetTable<PFCard>(),
          x => x.CardId,
          y => y.RecordID,
          (x, y) => new BusinessInsightsTopSuppliersSummary
          {
              Description = y.IsIndividual ? y.Name + ", " + y.Name2 : y.CompanyName,
              Value = x.Value,

          })
      .OrderBy(p => p.Value);

                // The query is materialized here, while the data context from the using block is
                // still open.
                return ValidatesTopSuppliersSummaryData(query.ToList());
            }
        }

        private List<BusinessInsightsTopSuppliersSummary> ValidatesTopSuppliersSummaryData(List<BusinessInsightsTopSuppliersSummary> list)
        {
            // The list is padded to ten rows with zero-value entries whose descriptions are runs
            // of one, two, three spaces and so on, so each padding row has a distinct description.
            // For example, seven suppliers gain three rows described by one, two and three spaces.
            if (list.Count < 10)
                list.AddRange(Enumerable.Range(1, 10 - list.Count).Select(index => new BusinessInsightsTopSuppliersSummary { Description = new string(' ', index), Value = Decimal.Zero }));

            return list;
        }

        /// <summary>
        /// Each purchase event's outstanding amount is cached amount plus tax minus applied amount.
        /// For example, monthly ageing with ageFromDate -2 and ageToDate -1 sums events dated from
        /// two months ago up to, but not including, one month ago.
        /// </summary>
        private static decimal GetAgedPayableSummaryByPoDate(bool dailyAgeing, DateTime today, IQueryable<PPurchaseEvent> agedPayables, int? ageToDate, int ageFromDate)
        {
            var targetFromDate = dailyAgeing ? today.AddDays(ageFromDate) : today.AddMonths(ageFromDate);
            if (ageToDate != null)
            {
                var targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedPayables.Where(s => s.DateOccurred < targetToDate && s.DateOccurred >= targetFromDate).Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);
            }

            return agedPayables.Where(s => s.DateOccurred < targetFromDate).Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);
        }

        private static decimal GetAgedPayableSummaryByPurchaseTerms(PayablesAgingMethod payablesAgingMethod, bool dailyAgeing, DateTime today, IEnumerable<IBusinessInsightsSuppliersOwedSummary> agedPayables, int? ageToDate, int ageFromDate, string supplierName)
        {

            // A null supplierName keeps payables from all suppliers.
            if (supplierName != null)
            {
                agedPayables = agedPayables.Where(s => s.SupplierName == supplierName);
            }

            var targetFromDate = dailyAgeing ? today.AddDays(ageFromDate) : today.AddMonths(ageFromDate);
            if (ageToDate != null && ageToDate.Equals(0) && payablesAgingMethod != PayablesAgingMethod.GroupBySettlementPriority)
            {
                var targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedPayables.Where(s => s.DueDate < targetToDate && s.DueDate >= targetFromDate).Sum(s => s.Balance);

            }
            if (ageToDate != null)
            {
                var targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedPayables.Where(s => s.DueDate < targetToDate && s.DueDate >= targetFromDate)
                    .Sum(s => s.Balance);
            }

            // With no upper bound, every balance due before the from-date is included. For
            // example, daily ageing with ageFromDate -90 takes items due more than ninety days
            // before today.
            return agedPayables.Where(s => s.DueDate < targetFromDate)
                .Sum(s => s.Balance);
        }

    }

}
