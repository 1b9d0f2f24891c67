/*
 * Builds the productivity report. It loads time-billing summary rows for the filter's date range
 * and keeps only time activities that pass every filter. It then merges the survivors into one row
 * per employee-and-activity pair. Zero amounts, empty strings and empty ID lists each mean no
 * limit for their filter. Slip ID bounds and each row's SlipID go through ConvFormatIfIsDigital
 * before they are compared as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// Returns a list built in full before it is returned; each element summarises all matching
        /// slips of one employee for one activity.
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetProductivityDetails(IRptTimeBillingFilters timeBillingFilters)
        {
            // Zero means an unset bound here and in the query, so a limit of exactly 0 cannot be
            // applied; FromAmount 100 with ToAmount 0 keeps rows with Amount of 100 or more.
            decimal idDecimalFilterFrom = 0;
            decimal idDecimalFilterTo = 0;
            // An empty string marks an open slip ID bound, which is what a null FromId or ToId
            // leaves behind.
            string strUpperFrom = "";
            string strUpperTo = "";
            if (timeBillingFilters.FromId != null)
            {
                // The bound gets the same conversion as each row's SlipID so both sides of
                // CompareTo share one format.
                strUpperFrom = ConvFormatIfIsDigital(timeBillingFilters.FromId);
            }
            if (timeBillingFilters.ToId != null)
            {
                strUpperTo = ConvFormatIfIsDigital(timeBillingFilters.ToId);
            }
            if (!timeBillingFilters.FromAmount.Equals(0))
            {
                idDecimalFilterFrom = timeBillingFilters.FromAmount;
            }
            if (!timeBillingFilters.ToAmount.Equals(0))
            {
                idDecimalFilterTo = timeBillingFilters.ToAmount;
            }
            // Null lists are replaced on the passed-in filter object itself, so the caller sees
            // empty lists after this call.
            if (timeBillingFilters.ActivityId == null)
            {
                timeBillingFilters.ActivityId = new List<int>();
            }
            // The query calls Any and Contains on JobId and CardId, which would throw on null; an
            // empty list lets every job or card through.
            if (timeBillingFilters.JobId == null)
            {
                timeBillingFilters.JobId = new List<int>();
            }
            if (timeBillingFilters.CardId == null)
            {
                timeBillingFilters.CardId = new List<int>();
            }
            // SlipStatus.Total matches any slip status, and Notes and Identifiers are substring
            // matches; the slip range is inclusive, keeping a row when From is at or before its
            // converted ID and To at or after it. Groups are keyed on GroupEmpID and
            // GroupActivityID: counts, hours, amounts and Rate are summed, while dates, names,
            // notes and details come from the first row, so slips of 2 and 3 hours give one row
            // with Hours 5 and the first slip's SlipID.
            var list = GetTimeBillingSummary(timeBillingFilters.FromDate, timeBillingFilters.ToDate, null).Where(t => (timeBillingFilters.ActivitySlipStatus == SlipStatus.Total || t.ActivitySlipStatus == timeBillingFilters.ActivitySlipStatus) && t.ActivityType == ActivityType.Time && (idDecimalFilterFrom == 0 || t.Amount >= idDecimalFilterFrom) && (idDecimalFilterTo == 0 || t.Amount <= idDecimalFilterTo) && (string.IsNullOrEmpty(timeBillingFilters.Notes) || (!string.IsNullOrEmpty(t.Notes) && t.Notes.Contains(timeBillingFilters.Notes))) && (string.IsNullOrEmpty(timeBillingFilters.Identifiers) || t.EmployeeDetails.Identifier.Contains(timeBillingFilters.Identifiers)) && (strUpperFrom == "" || strUpperFrom.CompareTo(ConvFormatIfIsDigital(t.SlipID)) <= 0) && (strUpperTo == "" || strUpperTo.CompareTo(ConvFormatIfIsDigital(t.SlipID)) >= 0) && (!timeBillingFilters.JobId.Any() || timeBillingFilters.JobId.Contains(t.JobDetails.JobRecordId)) && (!timeBillingFilters.CardId.Any() || timeBillingFilters.CardId.Contains(t.CardRecordId))).GroupBy(r => new { r.GroupEmpID, r.GroupActivityID }).Select(t => new RptTimeBillingSummary()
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
                ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier,
                GroupActivityID = t.FirstOrDefault().GroupActivityID,
                GroupEmpID = t.FirstOrDefault().GroupEmpID,
                GroupCustomerID = t.FirstOrDefault().GroupCustomerID,
                GroupJobID = t.FirstOrDefault().GroupJobID
            }).ToList();
            // The query already ran in ToList, so enumerating the result again does not refetch or
            // refilter the rows.
            return list;
        }
    }
}
