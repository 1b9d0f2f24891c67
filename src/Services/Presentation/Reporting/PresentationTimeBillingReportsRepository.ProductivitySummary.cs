/*
 * Builds a per-employee productivity summary from time-billing activity rows. It tidies the
 * caller's filter values, fetches rows for the date range through GetTimeBillingSummary, and keeps
 * only time-billing rows that pass the slip-status, amount, notes, identifier, slip-ID, job and
 * card tests. It then merges the survivors into one row per GroupEmpID. The filter object is
 * changed in place, so afterwards the caller sees empty lists where it passed nulls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {

        /// <summary>
        /// The result is a fully built list, so the query runs once here and not each time the
        /// caller enumerates it.
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetProductivitySummary(IRptTimeBillingFilters timeBillingFilters)
        {
            // Zero stands for "no bound" in the amount test below, so both bounds start unset.
            var idDecimalFilterFrom = decimal.Zero;
            var idDecimalFilterTo = decimal.Zero;
            // An empty string means "no slip-ID bound"; the slip-ID tests skip the comparison when
            // a bound is empty.
            var strUpperFrom = "";
            var strUpperTo = "";

            if (timeBillingFilters.FromId != null)
            {
                // Trimming and upper-casing here, and doing the same to each SlipID, makes the
                // range test ignore case and surrounding spaces.
                strUpperFrom = timeBillingFilters.FromId.Trim().ToUpper();
            }
            if (timeBillingFilters.ToId != null)
            {
                strUpperTo = timeBillingFilters.ToId.Trim().ToUpper();
            }

            // A FromAmount of zero cannot serve as a real lower bound, because the query treats
            // zero as "no bound". With FromAmount 100 and ToAmount 0, only Amount >= 100 is
            // required.
            if (!timeBillingFilters.FromAmount.Equals(decimal.Zero))
            {
                idDecimalFilterFrom = timeBillingFilters.FromAmount;
            }

            if (!timeBillingFilters.ToAmount.Equals(decimal.Zero))
            {
                idDecimalFilterTo = timeBillingFilters.ToAmount;
            }

            // Null lists become empty lists so that calls like JobId.Any() in the query cannot
            // throw. These assignments write back to the caller's filter object.
            if (timeBillingFilters.ActivityId == null)
            {
                timeBillingFilters.ActivityId = new List<int>();
            }

            if (timeBillingFilters.JobId == null)
            {
                timeBillingFilters.JobId = new List<int>();
            }

            if (timeBillingFilters.CardId == null)
            {
                timeBillingFilters.CardId = new List<int>();
            }

            // Slip status All accepts every row. Processed requires BalanceAmount and BalanceHours
            // both zero and ActivityStatus true. Any other status requires at least one balance to
            // be non-zero. The Notes match is a case-sensitive substring test, and Identifiers
            // must occur within the employee's Identifier. SlipID bounds are inclusive and
            // compared as strings, so from "A10" to "A20" also admits "A100". An empty JobId or
            // CardId list applies no restriction. In each GroupEmpID group, counts, hours, amounts
            // and Rate are summed, and every descriptive field is copied from the group's first
            // row.
            return (
                from activity in GetTimeBillingSummary(timeBillingFilters.FromDate, timeBillingFilters.ToDate, null)
                        where (timeBillingFilters.ActivitySlipStatus.Equals(SlipStatus.All)
                        || (timeBillingFilters.ActivitySlipStatus.Equals(SlipStatus.Processed)
                            ? activity.BalanceAmount.Equals(decimal.Zero) && activity.BalanceHours.Equals(decimal.Zero) && activity.ActivityStatus
                            : !activity.BalanceAmount.Equals(decimal.Zero) || !activity.BalanceHours.Equals(decimal.Zero)))
                        && (activity.ActivityType == ActivityType.TimeBilling && (idDecimalFilterFrom.Equals(decimal.Zero) || activity.Amount >= idDecimalFilterFrom) && (idDecimalFilterTo.Equals(decimal.Zero) || activity.Amount <= idDecimalFilterTo)
                        && (string.IsNullOrEmpty(timeBillingFilters.Notes) || !string.IsNullOrEmpty(activity.Notes) && activity.Notes.Contains(timeBillingFilters.Notes)) == true
                        && (string.IsNullOrEmpty(timeBillingFilters.Identifiers) || activity.EmployeeDetails.Identifier.Contains(timeBillingFilters.Identifiers)) == true
                        && (strUpperFrom == "" || strUpperFrom.CompareTo(activity.SlipID.Trim().ToUpper()) <= 0) == true
                        && (strUpperTo == "" || strUpperTo.CompareTo(activity.SlipID.Trim().ToUpper()) >= 0) == true
                        && (!timeBillingFilters.JobId.Any() || timeBillingFilters.JobId.Contains(activity.JobDetails.JobRecordId)) == true
                        && (!timeBillingFilters.CardId.Any() || timeBillingFilters.CardId.Contains(activity.CardRecordId)) == true)
                        select activity).GroupBy(t => t.GroupEmpID).Select(t => new RptTimeBillingSummary
                        {
                            Id = t.FirstOrDefault().Id,
                            Charge = t.Sum(s => s.Charge),
                            NonCharge = t.Sum(s => s.NonCharge),
                            Status = t.FirstOrDefault().Status,
                            RateBilled = t.Sum(s => s.RateBilled),
                            GSTCode = t.FirstOrDefault().GSTCode,
                            Type = t.FirstOrDefault().Type,
                            RateBasis = t.Sum(s => s.RateBasis),
                            ActivityRateBasis = t.Sum(s => s.ActivityRateBasis),
                            Description = t.FirstOrDefault().Description,
                            Name = t.FirstOrDefault().Name,
                            IncomeAccountIdentifier = t.FirstOrDefault().IncomeAccountIdentifier,
                            PayrollCategory = t.FirstOrDefault().PayrollCategory,
                            UnitOfMeasure = t.FirstOrDefault().UnitOfMeasure,
                            Activity = t.FirstOrDefault().Activity,
                            StartDate = t.FirstOrDefault().StartDate,
                            Date = t.FirstOrDefault().Date,
                            Notes = t.FirstOrDefault().Notes,
                            ActivityID = t.FirstOrDefault().ActivityID,
                            AdjustNo = t.Sum(s => s.AdjustNo),
                            AdjustHours = t.Sum(s => s.AdjustHours),
                            AdjustAmount = t.Sum(s => s.AdjustAmount),
                            ActivityStatus = t.FirstOrDefault().ActivityStatus,
                            ActivityType = t.FirstOrDefault().ActivityType,
                            BillableNo = t.Sum(s => s.BillableNo),
                            BilledNo = t.Sum(s => s.BilledNo),
                            BalanceNo = t.Sum(s => s.BalanceNo),
                            BilledHours = t.Sum(s => s.BilledHours),
                            BalanceHours = t.Sum(s => s.BalanceHours),
                            Amount = t.Sum(s => s.Amount),
                            FinishDate = t.FirstOrDefault().FinishDate,
                            Hours = t.Sum(s => s.Hours),
                            SlipID = t.FirstOrDefault().SlipID,
                            BilledAmount = t.Sum(s => s.BilledAmount),
                            BillableAmount = t.Sum(s => s.BillableAmount),
                            BalanceAmount = t.Sum(s => s.BalanceAmount),
                            Units = t.Sum(s => s.Units),
                            StartTime = t.FirstOrDefault().StartTime,
                            StopTime = t.FirstOrDefault().StopTime,
                            Start = t.FirstOrDefault().Start,
                            Stop = t.FirstOrDefault().Stop,
                            Rate = t.Sum(s => s.Rate),
                            CustomerDetails = t.FirstOrDefault().CustomerDetails,
                            EmployeeDetails = t.FirstOrDefault().EmployeeDetails,
                            JobDetails = t.FirstOrDefault().JobDetails,
                            GroupActivityID = t.FirstOrDefault().GroupActivityID,
                            GroupEmpID = t.FirstOrDefault().GroupEmpID,
                            GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                            GroupJobID = t.FirstOrDefault().GroupJobID
                        }
                ).ToList<IRptTimeBillingSummary>();
        }
    }
}
