/*
 * Computes business-insight figures: a payroll total due within a date window for employees still
 * employed, the customers owing before a date, the total owed across sale events, and a
 * top-customers list padded to ten rows. Each public method opens its own data context and
 * disposes it before returning, so results are fully materialized first. CalculatePayroll combines
 * an in-memory payroll list with a database query of eligible employees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;

using PresentationDomain = VALNEVIK.Huxley.PresentationDomain;

using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        static private decimal CalculatePayroll(IEFPresentationContext context, IEnumerable<IRptEmployeePayrollDetailsLine> payrollList, DateTime fromDate,
            DateTime toDate)
        {
            // Keeps lines whose next due date falls in the half-open range from fromDate up to but
            // not including toDate, then sums LastPayAmount per employee card; two lines of 100
            // and 50 for one card give 150.
            var groupPay = payrollList
                .Where(det => det.DateNextDue >= fromDate && det.DateNextDue < toDate)
                .GroupBy(x => x.EmployeeCardId, x => x.LastPayAmount,
                    (x, y) => new { EmployeeId = x, TotalAmount = y.Sum() });

            // Eligible employees are those not terminated or terminated after fromDate; a hidden
            // card still counts when it has termination details. Distinct stops repeated ids from
            // matching a total more than once in the join.
            var query = context.GetTable<PEmployeePayrollDetails>()
               .Where(emp => (emp.EmployeeTerminationDetails == null || fromDate < emp.EmployeeTerminationDetails.TerminationDate) &&
                             (emp.Card.IsVisible || emp.EmployeeTerminationDetails != null))
               .Select(emp => emp.EmployeeId)
               .Distinct();

            // The join drops totals for ineligible employees; a null sum, such as when nothing
            // matches, becomes 0 below.
            var someSum = groupPay.Join(query, x => x.EmployeeId, y => y, (x, y) => { return x; })
                .Sum(x => x.TotalAmount);
            return Math.Round(someSum.GetValueOrDefault(), 6, MidpointRounding.AwayFromZero);
        }

        public IEnumerable<IBusinessInsightsCustomersOwingSummary> GetCustomersOwing(DateTime fromDate)
        {
            using (var ctx = CreateEFDataContext())
            {
                var sqlOverdueDays = SqlQueries.Init(CompanyFile.Connection).CustomerDateDueQuery;
                // Every whole-word "select", in any case, is replaced by the embedded select
                // fragment padded with spaces.
                string sql = Regex.Replace(sqlOverdueDays, "\\bselect\\b",
                    " " + SqlEmbeddedQueries.Init(CompanyFile.Connection).Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero + " ", RegexOptions.IgnoreCase);

                // FromSqlRaw needs the DbSet, hence the cast; the sale event type id is the SQL
                // parameter, and the due-date filter and ordering are applied on top of the raw
                // query.
                return ((DbSet<PresentationDomain.PresentationEntities.BusinessInsightsCustomersOwingSummary>)ctx.GetQuery<PresentationDomain.PresentationEntities.BusinessInsightsCustomersOwingSummary>())
                    .FromSqlRaw(sql, PSaleEvent.PSaleEvent_TypeId)
                    .Where(x => x.DueDate < fromDate)
                    .OrderBy(x => x.OverdueDays)
                    .ToList();
            }
        }

        public decimal GetCustomerOwedAmountTotal()
        {
            using (var ctx = CreateEFFlatDataContext())
            {
                // Each sale event's outstanding amount is its cached amount plus cached tax minus
                // the applied amount; a null sum returns 0.
                var sum = ctx.GetTable<PFBusinessEvent>().Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId)
                    .Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);

                return sum.GetValueOrDefault();
            }
        }

        private List<IBusinessInsightsTopCustomersSummary> ValidatesTopCustomersSummaryData(List<IBusinessInsightsTopCustomersSummary> list)
        {
            // Pads the list in place up to ten rows; lists of ten or more come back unchanged.
            if (list.Count < 10)
            {
                char c = ' ';
                int blankRowsNeeded = 10 - list.Count;
                for (int i = 0; i < blankRowsNeeded; i++)
                {
                    // Descriptions of 1, 2, 3… spaces make each blank row distinct; a list of 7
                    // gains three rows with 1, 2 and 3 spaces.
                    list.Add(new PresentationDomain.PresentationEntities.BusinessInsightsTopCustomersSummary()
                    {
                        Description = new string(c, i + 1),
                        Value = 0M
                    });
                }
            }

            return list;
        }
    }
}
