/*
 * Builds three activity sales analysis reports from time billing data: a totals report for one
 * date range, a comparison of two ranges, and a totals report with per-period series. Each method
 * opens its own flat presentation context and loads activities together with their time billing
 * task registers. It pairs each activity with a new report keyed by the activity's record ID, then
 * fills the report from GetTimeBillingTotalSales, which returns sales, cost of sales and units
 * through ref arguments. The context stays open for the whole loop because that helper takes it.
 * Results are returned as lists ordered by report Id, so nothing is queried after the context is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;
using PFActivity = VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFActivity;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        /// <summary>
        /// Reports only activities flagged as chargeable, with sales, cost and units for a single
        /// date range.
        /// </summary>
        [PLTransformation(
            PLTransformationComplexity.S,
            PLTransformationStatus.Done,
            null)]
        internal IEnumerable<IRptActivityAnalyseSales> GetActivityAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            // The using block disposes the context on return, so every query result must be
            // materialized inside it, as the ToList calls below do.
            using (IEFFlatPresentationContext context = CreateEFFlatDataContext())
            {
                // Each activity is kept next to its report so the loop can pass the entity to the
                // helpers; ToList runs the query once and the loop then works on the loaded rows.
                var tuples =
                        context.GetTable<PFActivity>()
                    .Include(a => a.TimeBillingTaskRegisters)
                        .ThenInclude(tbtr => tbtr.TimeBillingTaskRegister)
                    .Where(activity => activity.Chargeable)
                    .Select(activity => new
                            {
                                Activity = activity,
                                Report = new RptActivityAnalyseSales(activity.RecordID)
                                {
                                    ActivitySummary = new RptActivitySummary(activity)
                                }
                            })
                        .ToList();

                foreach (var tuple in tuples)
                {
                    // The accumulators are declared inside the loop, so each activity's figures
                    // start at zero and never carry over from the previous activity.
                    decimal totalSales = 0;
                    decimal costOfSales = 0;
                    decimal unitsSold = 0;
                    RptActivityAnalyseSales report = tuple.Report;
                    PFActivity activity = tuple.Activity;

                    GetTimeBillingTotalSales(
                        context,
                        activity,
                        fromDate,
                        toDate,
                        ref totalSales,
                        ref costOfSales,
                        ref unitsSold);

                    report.TotalSales = totalSales;
                    report.CostOfSales = costOfSales;
                    report.UnitsBillded = unitsSold;
                    // Gross profit is sales minus cost of sales, e.g. 1500 sales and 900 cost give
                    // 600.
                    report.GrossProfit = report.TotalSales - report.CostOfSales;
                }

                // Reports are sorted by Id, which comes from the activity record ID, giving a
                // stable order whatever order the query returned.
                return tuples.Select(x => x.Report).OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Unlike the single-period report, this selects activities that have an income account
        /// rather than the chargeable flag, and computes the same figures for a second, selected
        /// date range.
        /// </summary>
        [PLTransformation(PLTransformationComplexity.S, PLTransformationStatus.Done,
            null)]
        internal IEnumerable<IRptActivityAnalyseSalesFYComparison> GetActivityAnalyseSalesFYComparison(
            DateTime fromDate,
            DateTime toDate,
            DateTime selectedFromDate,
            DateTime selectedToDate)
        {
            // The context is shared by both helper calls for every activity in the loop.
            using (IEFFlatPresentationContext context = CreateEFFlatDataContext())
            {
                var tuples =
                    context.GetTable<PFActivity>()
                    .Include(a => a.TimeBillingTaskRegisters)
                        .ThenInclude(tbtr => tbtr.TimeBillingTaskRegister)
                    .Where(activity => activity.IncomeAccountId.HasValue)
                    .Select(activity => new
                            {
                                Activity = activity,
                                Report = new RptActivityAnalyseSalesFYComparison(activity.RecordID)
                                {
                                    ActivitySummary = new RptActivitySummary(activity)
                                }
                            })
                        .ToList();

                // Each pass produces two independent sets of figures for the same activity, one
                // per date range.
                foreach (var tuple in tuples)
                {
                    // Every figure for the selected range has its own accumulator, so the two
                    // helper calls cannot mix their results.
                    decimal totalSales = 0;
                    decimal selectedYearTotalSales = 0;
                    decimal costOfSales = 0;
                    decimal selectedYearCostOfSales = 0;
                    decimal unitsSold = 0;
                    decimal selectedYearUnitsSold = 0;
                    RptActivityAnalyseSalesFYComparison report = tuple.Report;
                    PFActivity activity = tuple.Activity;

                    GetTimeBillingTotalSales(
                        context,
                        activity,
                        fromDate,
                        toDate,
                        ref totalSales,
                        ref costOfSales,
                        ref unitsSold);

                    // Same calculation as the call above, only with the selected range's dates and
                    // accumulators.
                    GetTimeBillingTotalSales(
                        context,
                        activity,
                        selectedFromDate,
                        selectedToDate,
                        ref selectedYearTotalSales,
                        ref selectedYearCostOfSales,
                        ref selectedYearUnitsSold);

                    report.TotalSales = totalSales;
                    report.SelectedYearTotalSales = selectedYearTotalSales;
                    report.TotalUnits = unitsSold;
                    report.SelectedYearTotalUnits = selectedYearUnitsSold;
                    // Cost of sales is only used to derive profit here, e.g. 2000 sales less 1200
                    // cost gives 800 for the main range, and 1000 less 700 gives 300 for the
                    // selected range.
                    report.GrossProfit = report.TotalSales - costOfSales;
                    report.SelectedYearGrossProfit = report.SelectedYearTotalSales - selectedYearCostOfSales;
                }

                return tuples.Select(x => x.Report).OrderBy(x => x.Id).ToList();
            }
        }

        /// <summary>
        /// Selects activities with an income account, like the comparison report, and adds
        /// per-period lists alongside the overall totals.
        /// </summary>
        [PLTransformation(PLTransformationComplexity.S, PLTransformationStatus.Done,
            null)]
        internal IEnumerable<IRptActivityAnalyseSalesMultiPeriod> GetActivityAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            using (IEFFlatPresentationContext context = CreateEFFlatDataContext())
            {
                var tuples =
                    context.GetTable<PFActivity>()
                    .Include(a => a.TimeBillingTaskRegisters)
                        .ThenInclude(tbtr => tbtr.TimeBillingTaskRegister)
                    .Where(activity => activity.IncomeAccountId.HasValue)
                    .Select(activity => new
                            {
                                Activity = activity,
                                Report = new RptActivityAnalyseSalesMultiPeriod(activity.RecordID)
                                {
                                    ActivitySummary = new RptActivitySummary(activity)
                                }
                            })
                        .ToList();

                foreach (var tuple in tuples)
                {
                    decimal totalSales = 0;
                    decimal totalCostOfSales = 0;
                    decimal totalSoldUnits = 0;
                    RptActivityAnalyseSalesMultiPeriod report = tuple.Report;
                    PFActivity activity = tuple.Activity;

                    GetTimeBillingTotalSales(
                        context,
                        activity,
                        fromDate,
                        toDate,
                        ref totalSales,
                        ref totalCostOfSales,
                        ref totalSoldUnits);

                    // Set Total Sales
                    report.TotalSales = totalSales;
                    // Units and cost are stored directly, unlike the other two reports, which keep
                    // cost only to compute gross profit.
                    report.TotalSoldUnits = totalSoldUnits;
                    report.TotalCostOfSales = totalCostOfSales;

                    // These three calls receive only the activity and fromDate, not the context or
                    // toDate, so the period lists are built separately from the range totals set
                    // above.
                    report.SalesPeriods = GetTimeBillingMultiPeriodTotalSales(activity, fromDate);
                    report.CostOfSalesPeriods = GetTimeBillingMultiPeriodCostOfSales(activity, fromDate);
                    report.SoldUnitsPeriods = GetTimeBillingMultiPeriodSoldUnits(activity, fromDate);
                }

                // The returned list is materialized before the context is disposed and is ordered
                // by report Id, as in the other two reports.
                return tuples.Select(x => x.Report).OrderBy(x => x.Id).ToList();
            }
        }
    }
}
