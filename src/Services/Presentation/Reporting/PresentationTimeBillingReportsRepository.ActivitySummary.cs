/*
 * Builds the rows of an activity summary for a time billing report. Detail rows for the filter's
 * date range come from GetTimeBillingSummary and are narrowed in memory by slip status, activity
 * type, amount range, notes text, slip ID range, and job and activity ID lists. The surviving rows
 * are grouped by activity, paired with employee, customer or job when the filter's SubTotalType
 * asks for it. Numeric columns are summed across each group and descriptive columns are taken from
 * the group's first row. The filter object is changed in place: null ActivityId and JobId lists
 * are replaced with empty ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository 
    {
        /// <summary>
        /// Needs a non-null filter, since its members are read without a check. Returns a
        /// materialised list with one row per group, or an empty list when no detail row survives
        /// the filters. Calling it can write new empty lists into the filter's ActivityId and
        /// JobId.
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetActivitySummary(IRptTimeBillingFilters timeBillingFilters)
        {
            // Amount bounds start at zero, and the filter below reads zero as "no bound". So a
            // FromAmount or ToAmount of 0 has the same effect as leaving that side of the range
            // open.
            var idDecimalFilterFrom = default(decimal);
            var idDecimalFilterTo = default(decimal);
            // An empty string means no slip ID bound. Set bounds are trimmed and upper-cased, and
            // each slip's SlipID is normalised the same way before comparing, so case and
            // surrounding spaces do not matter.
            var strUpperFrom = "";
            var strUpperTo = "";
            // A FromId of only spaces trims to "" and so also acts as no lower bound.
            if (timeBillingFilters.FromId != null)
                strUpperFrom = timeBillingFilters.FromId.Trim().ToUpper();
            // Same rule for the upper slip ID bound: null or blank leaves it open.
            if (timeBillingFilters.ToId != null)
                strUpperTo = timeBillingFilters.ToId.Trim().ToUpper();
            // Copying only a non-zero value keeps the local at zero otherwise, which the filter
            // treats as an open bound.
            if (!timeBillingFilters.FromAmount.Equals(0))
                idDecimalFilterFrom = timeBillingFilters.FromAmount;
            if (!timeBillingFilters.ToAmount.Equals(0))
                idDecimalFilterTo = timeBillingFilters.ToAmount;
            // Replacing null with an empty list lets the filter call Any and Contains without null
            // checks. An empty list means no restriction. The change is made on the caller's
            // object, so the caller sees it afterwards.
            if (timeBillingFilters.ActivityId == null)
                timeBillingFilters.ActivityId = new List<int>();

            // Same null-to-empty rule for the job list, which the filter also reads without a null
            // check.
            if (timeBillingFilters.JobId == null)
                timeBillingFilters.JobId = new List<int>();

            // The Where is lazy and runs inside whichever branch's ToList is reached. With status
            // All every row passes the status test. With Completed, both balances must be zero and
            // ActivityStatus must be true. With any other status, a row passes when either balance
            // is non-zero: e.g. BalanceAmount 0 and BalanceHours 1.5 fails Completed but passes
            // the other case. When a notes filter is given, rows with null or empty Notes are
            // dropped and the match uses string.Contains, which is case-sensitive. The slip ID
            // range uses CompareTo, an alphabetical culture comparison, not a numeric one: with
            // From "A10" and To "A20", "A2" passes because "A10" sorts before "A2" and "A2" before
            // "A20". Through short-circuiting, SlipID is only read when a bound is set, and
            // JobDetails only when the job list is non-empty.
            var rptTimeBillingSummary = GetTimeBillingSummary(timeBillingFilters.FromDate, timeBillingFilters.ToDate, null)
                .Where(
                    t =>
                        (timeBillingFilters.ActivitySlipStatus.Equals(SlipStatus.All)
                         ||
                         (timeBillingFilters.ActivitySlipStatus.Equals(SlipStatus.Completed)
                             ? t.BalanceAmount.Equals(0) && t.BalanceHours.Equals(0) && t.ActivityStatus
                             : !t.BalanceAmount.Equals(0) || !t.BalanceHours.Equals(0)))
                        &&
                        (timeBillingFilters.ActivityType == ActivityType.All || t.ActivityType == timeBillingFilters.ActivityType) &&
                        (idDecimalFilterFrom.Equals(0) || t.Amount >= idDecimalFilterFrom) &&
                        (idDecimalFilterTo.Equals(0) || t.Amount <= idDecimalFilterTo) &&
                        (string.IsNullOrEmpty(timeBillingFilters.Notes) || !string.IsNullOrEmpty(t.Notes) &&
                         t.Notes.Contains(timeBillingFilters.Notes)) &&
                        (strUpperFrom == "" || strUpperFrom.CompareTo(t.SlipID.Trim().ToUpper()) <= 0) &&
                        (strUpperTo == "" || strUpperTo.CompareTo(t.SlipID.Trim().ToUpper()) >= 0) &&
                        (!timeBillingFilters.JobId.Any() || timeBillingFilters.JobId.Contains(t.JobDetails.JobRecordId))  &&
                        (!timeBillingFilters.ActivityId.Any() || timeBillingFilters.ActivityId.Contains(t.ActivityRecordId)));

            // Subtotal by employee uses an anonymous-type key of GroupActivityID and GroupEmpID,
            // compared by value, giving one output row per activity and employee pair.
            // FirstOrDefault always finds a row because GroupBy yields no empty groups. Summed
            // fields add up across the group: rows with Hours 2 and 3.5 give Hours 5.5. Copied
            // fields, including GroupCustomerID and Notes, come from whichever row is first in the
            // group. SubtotalbyType records the grouping used so consumers of the rows can tell
            // which key applied.
            if (SubtotalBy.Employee == timeBillingFilters.SubTotalType)
                return rptTimeBillingSummary.GroupBy(r => new { r.GroupActivityID, r.GroupEmpID })
                    .Select(t => new RptTimeBillingSummary
                    {
                        Id = t.FirstOrDefault().Id,
                        Status = t.FirstOrDefault().Status,
                        RateBilled = t.Sum(s=> s.RateBilled),
                        GSTCode = t.FirstOrDefault().GSTCode,
                        Type = t.FirstOrDefault().Type,
                        RateBasis = t.Sum(s => s.RateBasis),
                        ActivityRateBasis = t.FirstOrDefault().ActivityRateBasis,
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
                        ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier,
                        EstCost = t.Sum(s => s.EstCost),
                        EstProfit = t.Sum(s => s.EstProfit),
                        GroupActivityID = t.FirstOrDefault().GroupActivityID,
                        GroupEmpID = t.FirstOrDefault().GroupEmpID,
                        GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                        SubtotalbyType = timeBillingFilters.SubTotalType
                    }).ToList();

            // Subtotal by customer keys on GroupActivityID and GroupCustomerID, giving one row per
            // activity and customer pair. The projection is the same as in the employee branch, so
            // GroupEmpID and the other copied fields come from the group's first row and may
            // differ across the rows that were merged. Any change to the projected fields has to
            // be repeated in all four branches to keep them in step.
            if (SubtotalBy.Customer == timeBillingFilters.SubTotalType)
                return rptTimeBillingSummary.GroupBy(r => new { r.GroupActivityID, r.GroupCustomerID })
                    .Select(t => new RptTimeBillingSummary
                    {
                        Id = t.FirstOrDefault().Id,
                        Status = t.FirstOrDefault().Status,
                        RateBilled = t.Sum(s => s.RateBilled),
                        GSTCode = t.FirstOrDefault().GSTCode,
                        Type = t.FirstOrDefault().Type,
                        RateBasis = t.Sum(s => s.RateBasis),
                        ActivityRateBasis = t.FirstOrDefault().ActivityRateBasis,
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
                        ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier,
                        EstCost = t.Sum(s => s.EstCost),
                        EstProfit = t.Sum(s => s.EstProfit),
                        GroupActivityID = t.FirstOrDefault().GroupActivityID,
                        GroupEmpID = t.FirstOrDefault().GroupEmpID,
                        GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                        SubtotalbyType = timeBillingFilters.SubTotalType
                    }).ToList();

            // Keys on GroupActivityID and GroupJobID, giving one row per activity and job pair.
            // The projection still copies GroupEmpID and GroupCustomerID from the first row, and
            // does not copy GroupJobID into the result.
            if (SubtotalBy.Job == timeBillingFilters.SubTotalType)   //Sub Total by Job
                return rptTimeBillingSummary.GroupBy(r => new { r.GroupActivityID, r.GroupJobID })
                    .Select(t => new RptTimeBillingSummary
                    {
                        Id = t.FirstOrDefault().Id,
                        Status = t.FirstOrDefault().Status,
                        RateBilled = t.Sum(s => s.RateBilled),
                        GSTCode = t.FirstOrDefault().GSTCode,
                        Type = t.FirstOrDefault().Type,
                        RateBasis = t.Sum(s => s.RateBasis),
                        ActivityRateBasis = t.FirstOrDefault().ActivityRateBasis,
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
                        ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier,
                        EstCost = t.Sum(s => s.EstCost),
                        EstProfit = t.Sum(s => s.EstProfit),
                        GroupActivityID = t.FirstOrDefault().GroupActivityID,
                        GroupEmpID = t.FirstOrDefault().GroupEmpID,
                        GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                        SubtotalbyType = timeBillingFilters.SubTotalType
                    }).ToList();

            // Reached for any SubTotalType other than Employee, Customer or Job. Grouping by
            // GroupActivityID alone folds every employee, customer and job of an activity into one
            // row. For example, three slips for the same activity with Amount 100, 50 and 25
            // become a single row with Amount 175. The per-entity fields on that row, such as
            // EmployeeDetails, CustomerDetails and JobDetails, reflect only the first slip in the
            // group.
            return rptTimeBillingSummary.GroupBy(r => r.GroupActivityID)
                .Select(t => new RptTimeBillingSummary
                {
                    Id = t.FirstOrDefault().Id,
                    Status = t.FirstOrDefault().Status,
                    RateBilled = t.Sum(s => s.RateBilled),
                    GSTCode = t.FirstOrDefault().GSTCode,
                    Type = t.FirstOrDefault().Type,
                    RateBasis = t.Sum(s => s.RateBasis),
                    ActivityRateBasis = t.FirstOrDefault().ActivityRateBasis,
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
                    ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier,
                    EstCost = t.Sum(s => s.EstCost),
                    EstProfit = t.Sum(s => s.EstProfit),
                    GroupActivityID = t.FirstOrDefault().GroupActivityID,
                    GroupEmpID = t.FirstOrDefault().GroupEmpID,
                    GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                    SubtotalbyType = timeBillingFilters.SubTotalType
                }).ToList();
        }
    }
}
