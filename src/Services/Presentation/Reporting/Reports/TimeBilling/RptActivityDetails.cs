/*
 * A serializable row of settable values for one time-billing activity slip, layered on the
 * unprocessed-activity fields it inherits, including Id. It holds rates, hour, count and amount
 * breakdowns, dates, payroll details and a subtotal grouping. No property is derived from another
 * here, so whoever fills the row must keep related values consistent.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptActivityDetails : RptUnProcessedActivity, IRptActivityDetails
    {


        #region Implementation of IRptActivityDetails

        /// <summary>
        /// BusinessEventId is a required int, while ActivityID is nullable and can be absent.
        /// </summary>
        public int BusinessEventId { get; set; }

        public string Activity { get; set; }

        /// <summary>
        /// An int, unlike ActivityRate, which holds a decimal amount.
        /// </summary>
        public int ActivityRateToUse { get; set; }

        public int? ActivityID { get; set; }

        public int ActivityRecordId { get; set; }

        public int ActivitySlipRecordId { get; set; }

        public int CardRecordId { get; set; }

        public decimal ActivityRate { get; set; }

        public decimal? ActivityRateBasis { get; set; }

        public SlipStatus ActivitySlipStatus { get; set; }

        public bool ActivityStatus { get; set; }

        public ActivityType ActivityType { get; set; }

        public string ActivityIdentifier { get; set; }

        /// <summary>
        /// The adjust, balance, billable and billed groups each spread a figure over separately
        /// settable properties, and nothing here keeps a group's parts consistent with one another.
        /// </summary>
        public decimal AdjustHours { get; set; }

        public decimal AdjustNo { get; set; }

        public decimal AdjustAmount { get; set; }

        public decimal Amount { get; set; }

        public decimal BalanceHours { get; set; }
        public decimal BalanceNo { get; set; }
        public decimal BalanceAmount { get; set; }

        public decimal BillableNo { get; set; }
        public decimal BillableAmount { get; set; }

        public decimal BilledNo { get; set; }
        public decimal BilledHours { get; set; }
        public decimal BilledAmount { get; set; }

        public decimal CalculatedAmount { get; set; }

        public decimal Charge { get; set; }

        public decimal ChargeableAmount { get; set; }

        public decimal PerofHours { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// DaysOpen and Elapsed are nullable ints; ElapsedTime is an independent string and is not
        /// computed from Elapsed.
        /// </summary>
        public int? DaysOpen { get; set; }

        public string Description { get; set; }

        public int? Elapsed { get; set; }

        public string ElapsedTime { get; set; }

        public decimal EstCost { get; set; }

        public decimal EstProfit { get; set; }

        public DateTime? FinishDate { get; set; }

        public decimal Hours { get; set; }

        public AccountType IncomeAccountType { get; set; }

        public string IncomeAccountIdentifier { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public decimal NonCharge { get; set; }

        public DateTime? Paychequedate { get; set; }

        public string PaychequeNo { get; set; }

        public string PayrollCategory { get; set; }

        public decimal Rate { get; set; }

        public string SlipID { get; set; }

        /// <summary>
        /// The start and stop moments are held in separate nullable properties, and none of them is
        /// derived from another.
        /// </summary>
        public DateTime? Start { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? Stop { get; set; }

        public DateTime? StopTime { get; set; }

        public decimal Units { get; set; }

        public decimal UnitCost { get; set; }

        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// Chooses how the report subtotals this row.
        /// </summary>
        public SubtotalBy SubtotalbyType { get; set; }
        #endregion
    }
}
