/*
 * Builds subtotalled time-billing summary rows for jobs by fetching job detail rows and collapsing
 * them into one row per group. The grouping key depends on subtotalBy: job with employee, job with
 * customer, job with activity, or job alone for any other value. Within a group, quantity and
 * money fields such as hours, units, amounts, adjustments, rates and estimates are summed, while
 * descriptive and identifying fields are copied from the group's first detail row. Each result row
 * records the subtotalBy value it was built under. The rows are returned as a fully built list.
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
		/// Returns one summary row per distinct grouping key found in the detail rows, so an empty
		/// detail sequence gives an empty list rather than null. The four branches below repeat the
		/// same field mapping almost line for line. A field added to the summary has to be set in
		/// each branch separately, or it keeps its default value in the branches that were missed.
		/// </summary>
		internal IEnumerable<IRptTimeBillingSummary> GetJobSummary(
				DateTime fromDate,
				DateTime toDate,
				IEnumerable<int> jobIds,
				SlipStatus activityStatus,
				ActivityType activityType,
				SubtotalBy subtotalBy)
		{
			// The date range, job ids, status and type only narrow the detail fetch; grouping
			// happens afterwards in memory here. Changing a filter changes which rows get summed,
			// not how they are grouped, and subtotalBy is not passed on to the detail query.
			var jobDetailList = GetJobDetail(fromDate, toDate, jobIds, activityStatus, activityType);

			// In a C# switch the order of case labels does not matter. The default section below
			// is taken only when subtotalBy matches none of the three named cases, so the
			// JobIDActivityIDWT case written after default is still reached.
			switch (subtotalBy)
			{
				// Subtotal per job and employee pair. Anonymous-type keys compare by the values of
				// all their members, so rows sharing both ids land in the same group.
				case SubtotalBy.JobIDEmpIDWT:
					// Example: detail rows (job 5, emp 1, 2 hours), (job 5, emp 2, 3 hours), (job
					// 5, emp 1, 4 hours) give two rows. Those are job 5/emp 1 with Hours 6 and job
					// 5/emp 2 with Hours 3. Every group from GroupBy holds at least one row, so
					// FirstOrDefault here never yields null. Fields taken from it, like Id,
					// SlipID, Date and Notes, describe just that one detail row, not the whole
					// group. Rate and RateBasis are added up like the other numeric fields rather
					// than averaged.
					return jobDetailList.GroupBy(r => new { r.GroupJobID, r.GroupEmpID })
						.Select(t => new RptTimeBillingSummary
						{
							    Id = t.FirstOrDefault().Id
							    , Status = t.FirstOrDefault().Status
							    , RateBilled = t.Sum(s => s.RateBilled)
                                , GSTCode = t.FirstOrDefault().GSTCode
                                , Type = t.FirstOrDefault().Type
                                , RateBasis = t.Sum(s => s.RateBasis)
                                , ActivityRateBasis = t.Sum(s => s.ActivityRateBasis)
                                , Description = t.FirstOrDefault().Description
                                , Name = t.FirstOrDefault().Name
                                , PayrollCategory = t.FirstOrDefault().PayrollCategory
                                , UnitOfMeasure = t.FirstOrDefault().UnitOfMeasure
                                , Activity = t.FirstOrDefault().Activity
                                , StartDate = t.FirstOrDefault().StartDate
                                , Date = t.FirstOrDefault().Date
                                , Notes = t.FirstOrDefault().Notes
                                , ActivityID = t.FirstOrDefault().ActivityID
                                , AdjustNo = t.Sum(s => s.AdjustNo)
                                , AdjustHours = t.Sum(s => s.AdjustHours)
                                , AdjustAmount = t.Sum(s => s.AdjustAmount)
                                , ActivityStatus = t.FirstOrDefault().ActivityStatus
                                , ActivityType = t.FirstOrDefault().ActivityType
                                , BillableNo = t.Sum(s => s.BillableNo)
                                , BilledNo = t.Sum(s => s.BilledNo)
                                , BalanceNo = t.Sum(s => s.BalanceNo)
                                , BilledHours = t.Sum(s => s.BilledHours)
                                , BalanceHours = t.Sum(s => s.BalanceHours)
                                , Amount = t.Sum(s => s.Amount)
                                , FinishDate = t.FirstOrDefault().FinishDate
                                , Hours = t.Sum(s => s.Hours)
                                , SlipID = t.FirstOrDefault().SlipID
                                , BilledAmount = t.Sum(s => s.BilledAmount)
                                , BillableAmount = t.Sum(s => s.BillableAmount)
                                , BalanceAmount = t.Sum(s => s.BalanceAmount)
                                , Units = t.Sum(s => s.Units)
                                , StartTime = t.FirstOrDefault().StartTime
                                , StopTime = t.FirstOrDefault().StopTime
                                , Start = t.FirstOrDefault().Start
                                , Stop = t.FirstOrDefault().Stop
                                , Rate = t.Sum(s => s.Rate)
                                , CustomerDetails = t.FirstOrDefault().CustomerDetails
                                , EmployeeDetails = t.FirstOrDefault().EmployeeDetails
                                , JobDetails = t.FirstOrDefault().JobDetails
                                , EstCost = t.Sum(s => s.EstCost)
                                , EstProfit = t.Sum(s => s.EstProfit)
                                , GroupActivityID = t.FirstOrDefault().GroupActivityID
                                , GroupEmpID = t.FirstOrDefault().GroupEmpID
                                , GroupCustomerID = t.FirstOrDefault().GroupCustomerID
                                , GroupJobID = t.FirstOrDefault().GroupJobID
                                , SubtotalbyType = subtotalBy
			                    }
					).ToList();

				// Subtotal per job and customer pair. Rows for the same job billed to different
				// customers stay in separate groups, while different employees on one job and
				// customer are merged.
				case SubtotalBy.JobIDCustomerIDWT:
					// Same mapping as the employee branch: sums for quantities and money, first
					// row for descriptive fields. GroupEmpID and EmployeeDetails come from
					// whichever row is first in the group, so with several employees merged they
					// name only one of them.
					return jobDetailList.GroupBy(r => new { r.GroupJobID, r.GroupCustomerID })
						.Select(t => new RptTimeBillingSummary
						{
                            Id = t.FirstOrDefault().Id
                            , Status = t.FirstOrDefault().Status
                            , RateBilled = t.Sum(s => s.RateBilled)
                            , GSTCode = t.FirstOrDefault().GSTCode
                            , Type = t.FirstOrDefault().Type
                            , RateBasis = t.Sum(s => s.RateBasis)
                            , ActivityRateBasis = t.Sum(s => s.ActivityRateBasis)
                            , Description = t.FirstOrDefault().Description
                            , Name = t.FirstOrDefault().Name
                            , PayrollCategory = t.FirstOrDefault().PayrollCategory
                            , UnitOfMeasure = t.FirstOrDefault().UnitOfMeasure
                            , Activity = t.FirstOrDefault().Activity
                            , StartDate = t.FirstOrDefault().StartDate
                            , Date = t.FirstOrDefault().Date
                            , Notes = t.FirstOrDefault().Notes
                            , ActivityID = t.FirstOrDefault().ActivityID
                            , AdjustNo = t.Sum(s => s.AdjustNo)
                            , AdjustHours = t.Sum(s => s.AdjustHours)
                            , AdjustAmount = t.Sum(s => s.AdjustAmount)
                            , ActivityStatus = t.FirstOrDefault().ActivityStatus
                            , ActivityType = t.FirstOrDefault().ActivityType
                            , BillableNo = t.Sum(s => s.BillableNo)
                            , BilledNo = t.Sum(s => s.BilledNo)
                            , BalanceNo = t.Sum(s => s.BalanceNo)
                            , BilledHours = t.Sum(s => s.BilledHours)
                            , BalanceHours = t.Sum(s => s.BalanceHours)
                            , Amount = t.Sum(s => s.Amount)
                            , FinishDate = t.FirstOrDefault().FinishDate
                            , Hours = t.Sum(s => s.Hours)
                            , SlipID = t.FirstOrDefault().SlipID
                            , BilledAmount = t.Sum(s => s.BilledAmount)
                            , BillableAmount = t.Sum(s => s.BillableAmount)
                            , BalanceAmount = t.Sum(s => s.BalanceAmount)
                            , Units = t.Sum(s => s.Units)
                            , StartTime = t.FirstOrDefault().StartTime
                            , StopTime = t.FirstOrDefault().StopTime
                            , Start = t.FirstOrDefault().Start
                            , Stop = t.FirstOrDefault().Stop
                            , Rate = t.Sum(s => s.Rate)
                            , CustomerDetails = t.FirstOrDefault().CustomerDetails
                            , EmployeeDetails = t.FirstOrDefault().EmployeeDetails
                            , JobDetails = t.FirstOrDefault().JobDetails
                            , EstCost = t.Sum(s => s.EstCost)
                            , EstProfit = t.Sum(s => s.EstProfit)
                            , GroupActivityID = t.FirstOrDefault().GroupActivityID
                            , GroupEmpID = t.FirstOrDefault().GroupEmpID
                            , GroupCustomerID = t.FirstOrDefault().GroupCustomerID
                            , GroupJobID = t.FirstOrDefault().GroupJobID
                            , SubtotalbyType = subtotalBy
						}
					).ToList();

				// Any subtotalBy value not listed above lands here, including a value added to the
				// enum later. SubtotalbyType still records the value passed in, so consumers see
				// the caller's choice rather than a job-only marker.
				default:
					// Grouping by the job id alone merges every employee, customer and activity on
					// a job into one row. With the example rows from the employee branch, this
					// gives a single job 5 row with Hours 9. ToList runs the grouping and summing
					// once before returning. Without it, each enumeration of the result would
					// regroup the detail rows.
					return jobDetailList.GroupBy(r => r.GroupJobID)
						.Select(t => new RptTimeBillingSummary
						{
                            Id = t.FirstOrDefault().Id
                            , Status = t.FirstOrDefault().Status
                            , RateBilled = t.Sum(s => s.RateBilled)
                            , GSTCode = t.FirstOrDefault().GSTCode
                            , Type = t.FirstOrDefault().Type
                            , RateBasis = t.Sum(s => s.RateBasis)
                            , ActivityRateBasis = t.Sum(s => s.ActivityRateBasis)
                            , Description = t.FirstOrDefault().Description
                            , Name = t.FirstOrDefault().Name
                            , PayrollCategory = t.FirstOrDefault().PayrollCategory
                            , UnitOfMeasure = t.FirstOrDefault().UnitOfMeasure
                            , Activity = t.FirstOrDefault().Activity
                            , StartDate = t.FirstOrDefault().StartDate
                            , Date = t.FirstOrDefault().Date
                            , Notes = t.FirstOrDefault().Notes
                            , ActivityID = t.FirstOrDefault().ActivityID
                            , AdjustNo = t.Sum(s => s.AdjustNo)
                            , AdjustHours = t.Sum(s => s.AdjustHours)
                            , AdjustAmount = t.Sum(s => s.AdjustAmount)
                            , ActivityStatus = t.FirstOrDefault().ActivityStatus
                            , ActivityType = t.FirstOrDefault().ActivityType
                            , BillableNo = t.Sum(s => s.BillableNo)
                            , BilledNo = t.Sum(s => s.BilledNo)
                            , BalanceNo = t.Sum(s => s.BalanceNo)
                            , BilledHours = t.Sum(s => s.BilledHours)
                            , BalanceHours = t.Sum(s => s.BalanceHours)
                            , Amount = t.Sum(s => s.Amount)
                            , FinishDate = t.FirstOrDefault().FinishDate
                            , Hours = t.Sum(s => s.Hours)
                            , SlipID = t.FirstOrDefault().SlipID
                            , BilledAmount = t.Sum(s => s.BilledAmount)
                            , BillableAmount = t.Sum(s => s.BillableAmount)
                            , BalanceAmount = t.Sum(s => s.BalanceAmount)
                            , Units = t.Sum(s => s.Units)
                            , StartTime = t.FirstOrDefault().StartTime
                            , StopTime = t.FirstOrDefault().StopTime
                            , Start = t.FirstOrDefault().Start
                            , Stop = t.FirstOrDefault().Stop
                            , Rate = t.Sum(s => s.Rate)
                            , CustomerDetails = t.FirstOrDefault().CustomerDetails
                            , EmployeeDetails = t.FirstOrDefault().EmployeeDetails
                            , JobDetails = t.FirstOrDefault().JobDetails
                            , EstCost = t.Sum(s => s.EstCost)
                            , EstProfit = t.Sum(s => s.EstProfit)
                            , GroupActivityID = t.FirstOrDefault().GroupActivityID
                            , GroupEmpID = t.FirstOrDefault().GroupEmpID
                            , GroupCustomerID = t.FirstOrDefault().GroupCustomerID
                            , GroupJobID = t.FirstOrDefault().GroupJobID
                            , SubtotalbyType = subtotalBy
						}
					).ToList();
				// Subtotal per job and activity pair. This is the only branch that also copies
				// IncomeAccountType, IncomeAccountIdentifier and ActivityIdentifier, so those
				// fields are populated solely for this subtotal choice.
				case SubtotalBy.JobIDActivityIDWT:
					// Because each group shares one activity, fields copied from the first row
					// such as Activity, ActivityID and ActivityIdentifier hold for the whole
					// group. Employee and customer fields still come from just the first row.
					// Summed numbers cover every employee and customer who logged that activity on
					// the job.
					return jobDetailList.GroupBy(r => new { r.GroupJobID, r.GroupActivityID })
						.Select(t => new RptTimeBillingSummary
						{
                            Id = t.FirstOrDefault().Id
                            , Status = t.FirstOrDefault().Status
                            , RateBilled = t.Sum(s => s.RateBilled)
                            , GSTCode = t.FirstOrDefault().GSTCode
                            , Type = t.FirstOrDefault().Type
                            , RateBasis = t.Sum(s => s.RateBasis)
                            , ActivityRateBasis = t.Sum(s => s.ActivityRateBasis)
                            , Description = t.FirstOrDefault().Description
                            , Name = t.FirstOrDefault().Name
                            , IncomeAccountType = t.FirstOrDefault().IncomeAccountType
                            , IncomeAccountIdentifier = t.FirstOrDefault().IncomeAccountIdentifier
                            , PayrollCategory = t.FirstOrDefault().PayrollCategory
                            , UnitOfMeasure = t.FirstOrDefault().UnitOfMeasure
                            , Activity = t.FirstOrDefault().Activity
                            , StartDate = t.FirstOrDefault().StartDate
                            , Date = t.FirstOrDefault().Date
                            , Notes = t.FirstOrDefault().Notes
                            , ActivityID = t.FirstOrDefault().ActivityID
                            , AdjustNo = t.Sum(s => s.AdjustNo)
                            , AdjustHours = t.Sum(s => s.AdjustHours)
                            , AdjustAmount = t.Sum(s => s.AdjustAmount)
                            , ActivityStatus = t.FirstOrDefault().ActivityStatus
                            , ActivityType = t.FirstOrDefault().ActivityType
                            , BillableNo = t.Sum(s => s.BillableNo)
                            , BilledNo = t.Sum(s => s.BilledNo)
                            , BalanceNo = t.Sum(s => s.BalanceNo)
                            , BilledHours = t.Sum(s => s.BilledHours)
                            , BalanceHours = t.Sum(s => s.BalanceHours)
                            , Amount = t.Sum(s => s.Amount)
                            , FinishDate = t.FirstOrDefault().FinishDate
                            , Hours = t.Sum(s => s.Hours)
                            , SlipID = t.FirstOrDefault().SlipID
                            , BilledAmount = t.Sum(s => s.BilledAmount)
                            , BillableAmount = t.Sum(s => s.BillableAmount)
                            , BalanceAmount = t.Sum(s => s.BalanceAmount)
                            , Units = t.Sum(s => s.Units)
                            , StartTime = t.FirstOrDefault().StartTime
                            , StopTime = t.FirstOrDefault().StopTime
                            , Start = t.FirstOrDefault().Start
                            , Stop = t.FirstOrDefault().Stop
                            , Rate = t.Sum(s => s.Rate)
                            , CustomerDetails = t.FirstOrDefault().CustomerDetails
                            , EmployeeDetails = t.FirstOrDefault().EmployeeDetails
                            , JobDetails = t.FirstOrDefault().JobDetails
                            , ActivityIdentifier = t.FirstOrDefault().ActivityIdentifier
                            , EstCost = t.Sum(s => s.EstCost)
                            , EstProfit = t.Sum(s => s.EstProfit)
                            , GroupActivityID = t.FirstOrDefault().GroupActivityID
                            , GroupEmpID = t.FirstOrDefault().GroupEmpID
                            , GroupCustomerID = t.FirstOrDefault().GroupCustomerID
                            , GroupJobID = t.FirstOrDefault().GroupJobID
                            , SubtotalbyType = subtotalBy
						}
					).ToList();
			}
		}
	}
}
