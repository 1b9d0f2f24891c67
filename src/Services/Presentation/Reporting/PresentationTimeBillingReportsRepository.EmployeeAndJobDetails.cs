/*
 * Builds SQL filter text for time billing reports and passes it, with a date range, to
 * GetTimeBillingSummary, which returns the summary rows. Each filter fragment comes from
 * SqlEmbeddedQueries, set up for the company file's connection, and is appended to a growing
 * string. The fragments are simply joined, so each is expected to start with its own conjunction.
 * GetEmployeeDetails filters entirely in SQL. GetJobDetail also filters the returned rows in
 * memory by slip status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// Returns an empty string when no filter is set. Empty id lists and a zero amount each
        /// leave their condition out.
        /// </summary>
        private string GetTimeBillingFilter(IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount)
        {
            var queryStatement = "";
            var queries = SqlEmbeddedQueries.Init(this.CompanyFile.Connection);
            if (cardIdsToFilter.Count() > 0)
            {
                var tempStr = string.Empty;
                // Each id is added with a leading ", ", and Remove(0, 1) then drops the first
                // comma. For a single id 5, this gives ", 5" and then " 5", which is placed into
                // the IN clause.
                cardIdsToFilter.AsParallel<int>().ForEach<int>(x => tempStr = tempStr + ", " + x.ToString());
                queryStatement = queryStatement + string.Format(queries.And_AsProviderCardId_In, tempStr.Remove(0, 1));
            }
            if (jobIdsToFilter.Count() > 0)
            {
                var tempStr = string.Empty;
                jobIdsToFilter.AsParallel<int>().ForEach<int>(x => tempStr = tempStr + ", " + x.ToString());
                queryStatement = queryStatement + string.Format(queries.And_AsJobId_In, tempStr.Remove(0, 1));
            }
            if (activityIdsToFilter.Count() > 0)
            {
                var tempStr = string.Empty;
                activityIdsToFilter.AsParallel<int>().ForEach<int>(x => tempStr = tempStr + ", " + x.ToString());
                queryStatement = queryStatement + string.Format(queries.And_AsActivityId_In, tempStr.Remove(0, 1));
            }
            if (activityType != ActivityType.All)
            {
                // The enum's hash code is appended as text to give the unit type value to compare
                // with.
                queryStatement = queryStatement + queries.And_ActUnitType_Is + activityType.GetHashCode().ToString();
            }
            // A zero bound means no limit. For example, fromAmount 0 and toAmount 500 add only the
            // "below 500" condition on rate times unit count. The invariant culture keeps the
            // decimal point from changing with the locale.
            if (fromAmount != decimal.Zero)
            {
                queryStatement = queryStatement + queries.And_AsRate_Multi_AsUnitCount_Above_WithoutEqual + fromAmount.ToString(CultureInfo.InvariantCulture);
            }
            if (toAmount != decimal.Zero)
            {
                queryStatement = queryStatement + queries.And_AsRate_Multi_AsUnitCount_Below_WithoutEqual + toAmount.ToString(CultureInfo.InvariantCulture);
            }
            return queryStatement;
        }

        internal IEnumerable<IRptTimeBillingSummary> GetEmployeeDetails(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes)
        {
            // Null id lists become empty, so GetTimeBillingFilter can call Count() on them and
            // treat them as unfiltered.
            if (activityIdsToFilter == null)
            {
                activityIdsToFilter = new List<int>();
            }
            if (jobIdsToFilter == null)
            {
                jobIdsToFilter = new List<int>();
            }
            if (cardIdsToFilter == null)
            {
                cardIdsToFilter = new List<int>();
            }
            var timeBillingFilter = GetTimeBillingFilter(cardIdsToFilter, jobIdsToFilter, activityIdsToFilter, activityType, fromAmount, toAmount);
            var queries = SqlEmbeddedQueries.Init(this.CompanyFile.Connection);
            // AlreadyBilled and the other non-All statuses each add their own SQL condition. All
            // adds nothing.
            if (activitySlipStatus == SlipStatus.AlreadyBilled)
            {
                timeBillingFilter += queries.And_When_SlipStatus_Is_AlreadyBilled;
            }
            else if (activitySlipStatus != SlipStatus.All)
            {
                timeBillingFilter += queries.And_When_SlipStatus_Not_All_And_ActChargeable_Is_One;
            }
            if (!string.IsNullOrEmpty(notes))
            {
                // Single quotes are doubled so that the notes text stays inside the SQL string
                // literal of the notes search condition.
                timeBillingFilter += string.Format(queries.And_AsNotes_NotNull_And_CHARINDEX_Above_Zero, notes.Replace("'", "''"));
            }
            return GetTimeBillingSummary(fromDate, toDate, timeBillingFilter);
        }

        internal IEnumerable<IRptTimeBillingSummary> GetJobDetail(DateTime fromDate, DateTime toDate, IEnumerable<int> jobIds, SlipStatus activityStatus, ActivityType activityType)
        {
            if (jobIds == null)
            {
                jobIds = new List<int>();
            }
            string sqlFilter = string.Empty;
            var queries = SqlEmbeddedQueries.Init(this.CompanyFile.Connection);
            // With no job ids, rows are still limited to those with a job id.
            if (jobIds.Any<int>())
            {
                sqlFilter += string.Format(queries.And_AsJobId_In, jobIds.ConvertToString(",", "{0}"));
            }
            else
            {
                sqlFilter += queries.And_AsJobId_Not_Null;
            }
            // Only AlreadyBilled adds a SQL condition. The other statuses are handled by the
            // in-memory filter below.
            if (activityStatus == SlipStatus.AlreadyBilled)
            {
                sqlFilter += queries.And_ActChargeable_Is_One;
            }
            if (activityType != ActivityType.All)
            {
                sqlFilter += string.Format(queries.And_ActUnitType_Is_Arg, new object[] { activityType.GetHashCode() });
            }
            // After the SQL query, All keeps every row. AlreadyBilled keeps rows whose balance
            // amount and hours are both zero and whose ActivityStatus is true. Any other status
            // keeps rows that still have a nonzero balance amount or nonzero balance hours. The
            // result is materialised with ToList.
            return GetTimeBillingSummary(fromDate, toDate, sqlFilter).Where<IRptTimeBillingSummary>(delegate (IRptTimeBillingSummary t)
            {
                if (!activityStatus.Equals(SlipStatus.All))
                {
                    if (!activityStatus.Equals(SlipStatus.AlreadyBilled))
                    {
                        return !t.BalanceAmount.Equals(decimal.Zero) || !t.BalanceHours.Equals(decimal.Zero);
                    }
                    if (t.BalanceAmount.Equals(decimal.Zero) && t.BalanceHours.Equals(decimal.Zero))
                    {
                        return t.ActivityStatus;
                    }
                    return false;
                }
                return true;
            }).ToList<IRptTimeBillingSummary>();
        }
    }
}
