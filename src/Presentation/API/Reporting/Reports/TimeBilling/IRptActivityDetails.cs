/*
 * Describes one activity slip row for the time billing reports. It takes the rate, status and
 * difference fields of IRptUnProcessedActivity and adds the slip's business event, activity, card,
 * amounts, times and payroll data. IRptTimeBillingSummary extends it again with the customer, job,
 * employee and supplier cards and the grouping keys, so a row of that report carries every member
 * declared here.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// An activity slip with its activity, amounts billed and to bill, times and payroll details, as the time billing reports show it.
    /// </summary>
    public interface IRptActivityDetails : IRptUnProcessedActivity
    {
        int BusinessEventId { get; }

        string Activity { get; }

        int ActivityRateToUse { get; }

        int? ActivityID { get; }

        int ActivityRecordId { get; }

        int ActivitySlipRecordId { get; }

        int CardRecordId { get; }

        decimal ActivityRate { get; }

        decimal? ActivityRateBasis { get; }

        /// <summary>
        /// SlipStatus documents All and Total as filter values, while Completed, AlreadyBilled and
        /// Processed describe how far a slip has been billed.
        /// </summary>
        SlipStatus ActivitySlipStatus { get; }

        bool ActivityStatus { get; }

        /// <summary>
        /// Time and TimeBilling are both 0, so either name matches a time slip; All (-1) is the
        /// no-filter value.
        /// </summary>
        ActivityType ActivityType { get; }

        string ActivityIdentifier { get; }

        decimal AdjustHours { get; }

        decimal AdjustNo { get; }

        decimal AdjustAmount { get; }

        decimal Amount { get; }

        decimal BalanceHours { get; }

        decimal BalanceNo { get; }

        decimal BalanceAmount { get; }

        decimal BillableNo { get; }

        decimal BillableAmount { get; }

        decimal BilledNo { get; }

        decimal BilledHours { get; }

        decimal BilledAmount { get; }

        decimal CalculatedAmount { get; }

        decimal Charge { get; }

        decimal ChargeableAmount { get; }

        decimal PerofHours { get; }

        DateTime Date { get; }

        int? DaysOpen { get; }

        string Description { get; }

        int? Elapsed { get; }

        string ElapsedTime { get; }

        decimal EstCost { get; }

        decimal EstProfit { get; }

        DateTime? FinishDate { get; }

        decimal Hours { get; }

        AccountType IncomeAccountType { get; }

        string IncomeAccountIdentifier { get; }

        string Name { get; }

        string Notes { get; }

        decimal NonCharge { get; }

        DateTime? Paychequedate { get; }

        string PaychequeNo { get; }

        string PayrollCategory { get; }

        decimal Rate { get; }

        string SlipID { get; }

        DateTime? Start { get; }

        DateTime? StartDate { get; }

        DateTime? StartTime { get; }

        DateTime? Stop { get; }

        DateTime? StopTime { get; }

        decimal Units { get; }

        decimal UnitCost { get; }

        string UnitOfMeasure { get; }

        SubtotalBy SubtotalbyType { get; }
    }
}
