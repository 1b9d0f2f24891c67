/*
 * Totals the unpaid balances of purchase events into four age buckets counted back from a given
 * date, and returns them as labelled summary rows. One query keeps only purchases whose amount
 * plus tax minus applied amount is non-zero. It puts them all in a single group and computes the
 * four conditional sums in one pass. That group becomes four rows, or an empty sequence when
 * nothing is outstanding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// Bucket edges are fixed at 30, 60 and 90 days before fromDate.
        /// </summary>
        [System.Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        internal IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(DateTime fromDate)
        {
            // FirstOrDefault runs the query inside this block, so the returned rows no longer need
            // the context once it is disposed.
            using (var context = CreateEFDataContext())
            {
                // Grouping on the constant 1 lets all four sums come from one group. For example,
                // an amount of 100 with tax of 20 and 50 applied leaves 70 outstanding. A purchase
                // exactly 30 days back counts as 0-30 because of the inclusive >=. Purchases dated
                // after fromDate also land in 0-30, and overpaid (negative) balances lower their
                // bucket's total.
                var result = context.GetTable<PBusinessEvent>()
                    .OfType<PPurchaseEvent>()
                    .Where(purchase => purchase.CachedTaxAmount + purchase.CachedAmount - purchase.AppliedAmount != 0.00M)
                    .GroupBy(purchase => 1, purchase => new
                    {
                        purchase.DateOccurred,
                        purchase.CachedAmount,
                        purchase.CachedTaxAmount,
                        purchase.AppliedAmount
                    })
                    // ReSharper disable once SimplifyConditionalTernaryExpression
                    .Select(purchases => new
                    {
                        Value0_30 = purchases
                            .Sum(p => p.DateOccurred >= fromDate.AddDays(-30)
                                  ? ((p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount)
                                  : 0M),
                        Value31_60 = purchases
                            .Sum(p => p.DateOccurred < fromDate.AddDays(-30) && p.DateOccurred >= fromDate.AddDays(-60)
                                ? ((p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount)
                                : 0M),
                        Value61_90 = purchases
                            .Sum(p => p.DateOccurred < fromDate.AddDays(-60) && p.DateOccurred >= fromDate.AddDays(-90)
                                ? ((p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount)
                                : 0M),
                        ValueOver90 = purchases
                            .Sum(p => p.DateOccurred < fromDate.AddDays(-90)
                                ? ((p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount)
                                : 0M)
                    })
                    .FirstOrDefault();

                // The result is null only when no purchase passes the filter, so callers get no
                // rows instead of four zero rows.
                return result == null ? Enumerable.Empty<BusinessInsightsAgedPayableSummary>() : new[]
                {
                    new BusinessInsightsAgedPayableSummary
                    {
                        // The four conditions don't overlap and together cover every date, so the
                        // rows add up to the total outstanding.
                        Description = "0-30",
                        Value = result.Value0_30
                    },
                    new BusinessInsightsAgedPayableSummary
                    {
                        Description = "31-60",
                        Value = result.Value31_60
                    },
                    new BusinessInsightsAgedPayableSummary
                    {
                        Description = "61-90",
                        Value = result.Value61_90
                    },
                    new BusinessInsightsAgedPayableSummary
                    {
                        Description = " Over 90",
                        Value = result.ValueOver90
                    }
                };
            }
        }
    }
}
