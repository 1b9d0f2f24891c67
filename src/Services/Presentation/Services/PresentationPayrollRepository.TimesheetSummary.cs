/*
 * Builds payroll read models from the flat presentation tables: opening entitlement balances for
 * the payroll year so far, a weekly hours figure for salaried staff, and one employee's timesheet
 * entries over a date range. The balance routine runs two queries over employee payment events,
 * one summing entitlement lines as hours accrued and one summing hourly wages lines charged to an
 * entitlement as hours taken, then merges the second into the first by employee and entitlement.
 * The timesheet method opens and disposes its own data context per call, while the two static
 * helpers work only on their arguments and share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Utilities;
using PEmployeePaymentEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PEmployeePaymentEvent;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns one balance per employee and entitlement pair, covering payment events from the
        /// start of the payroll year that contains fromDate up to fromDate, with hours accrued and
        /// hours taken filled in separately.
        /// </summary>
        private static IList<EntitlementBalanceDto> GetOpeningBalanceForEntitlementsFromEvents(IEFFlatPresentationContext dataContext, 
            DateTime fromDate)
        {
            var employeeEntitlementBalance = new List<EntitlementBalanceDto>();

            DateTime startDate = DateUtility.PayrollYearStartDate(DateUtility.GetPayrollYear(fromDate));
            DateTime endDate;

            // When fromDate is not after the payroll year start, there is no earlier period to sum
            // and the empty list is returned.
            if (fromDate.Date > startDate.Date)
            {
                // The upper bound is exclusive, so events stamped exactly at fromDate belong to
                // the next period, not to the opening balance.
                endDate = fromDate;

                // The composite join key pairs the event RecordID with the constant entitlement
                // line type, so only entitlement lines match; a missing CardId becomes employee 0.
                // Rows are pulled into memory before grouping, and the sum treats null hours as
                // zero, so lines of 3.0 and null give 3.0 accrued.
                var paidAndAccruedLines =
                    //EmployeePaymentEvent
                    dataContext.GetTable<PFBusinessEvent>().Where(
                        epe =>
                            epe.Type
                            ==
                            PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId)
                        .Where(
                            pe =>
                                pe.DateOccurred >= startDate.StartOfDay() &&
                                pe.DateOccurred <
                                endDate)
                        .Join(
                            dataContext.GetTable<PFEmployeePaymentEventLine>(),
                            epe => new
                            {
                                EmployeePaymentEventId = epe.RecordID,
                                Type = PEmployeePaymentEventEntitlementLine.PEmployeePaymentEventEntitlementLine_TypeId
                            },
                            el => new
                            {
                                EmployeePaymentEventId = el.EmployeePaymentEventId,
                                Type = el.Type
                            },
                            (epe, el) =>
                                new
                                {
                                    EmployeeId = epe.CardId.GetValueOrDefault(0),
                                    EntitlementId = el.PayrollCategoryId,
                                    HoursAccrued = el.Hours
                                })
                        .ToList()
                        .GroupBy(h => new {h.EmployeeId, h.EntitlementId})
                        .ToList()
                        .Select(acc =>
                            new EntitlementBalanceDto
                        {
                            EmployeeId = acc.Key.EmployeeId,
                            EntitlementId = acc.Key.EntitlementId,
                            HoursAccrued = acc.Sum(h => h.HoursAccrued.GetValueOrDefault())
                        });
                

                // Same event window, but joined to hourly wages lines, keeping only those that
                // carry an entitlement category because those hours are drawn from an entitlement.
                var workedLines =
                    //EmployeePaymentEvent
                    dataContext.GetTable<PFBusinessEvent>().Where(
                        pe =>
                            pe.Type
                            ==
                            PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId)
                        .Where(
                            pe =>
                                pe.DateOccurred >= startDate.StartOfDay() &&
                                pe.DateOccurred <
                                endDate)
                        .Join(
                            dataContext.GetTable<PFEmployeePaymentEventLine>(),
                            epe => new
                            {
                                EmployeePaymentEventId = epe.RecordID,
                                Type = PEmployeePaymentEventHourlyWagesLine.PEmployeePaymentEventHourlyWagesLine_TypeId
                            },
                            wl => new
                            {
                                EmployeePaymentEventId = wl.EmployeePaymentEventId,
                                Type = wl.Type
                            },
                            (epe, wl) => new
                            {
                                epe,
                                wl
                            })
                        .Where(
                            h =>
                                h.wl.EntitlementPayrollCategoryId.HasValue)
                        .Select(h => new
                        {
                            HoursTaken = h.wl.Hours,
                            EmployeeId = h.epe.CardId.GetValueOrDefault(0),
                            EntitlementId = h.wl.EntitlementPayrollCategoryId.GetValueOrDefault(0)
                        })
                        .ToList();

                // Materialising the lazy projection once means the DTOs held in the list are the
                // same objects the loop below updates.
                employeeEntitlementBalance.AddRange(paidAndAccruedLines.ToList());
                foreach (var item in workedLines.GroupBy(l => new {l.EmployeeId, l.EntitlementId}).ToList())
                {
                    // Each pair occurs at most once in the list because the accrued side was
                    // grouped on the same key, so SingleOrDefault finds either the one row or
                    // null.
                    var empBalance =
                        employeeEntitlementBalance.SingleOrDefault(
                            l => l.EmployeeId == item.Key.EmployeeId && l.EntitlementId == item.Key.EntitlementId);

                    // Hours taken for a pair with no accrued lines in the window are dropped; no
                    // new balance row is created for them.
                    if (empBalance != null)
                    {
                        // Wages lines of 7.6 and 7.6 for one pair set HoursTaken to 15.2,
                        // replacing rather than adding to any earlier value.
                        empBalance.HoursTaken = item.Sum(l => l.HoursTaken.GetValueOrDefault());
                    }
                }
            }
            return employeeEntitlementBalance;
        }

        /// <summary>
        /// Converts a salaried employee's pay period hours to a weekly figure; null details or any
        /// other pay basis yield 0.
        /// </summary>
        private static decimal GetWeeklyAmount(PEmployeePayrollDetails details)
        {
            decimal weeklyAmount = 0;
            if (details != null && details.PayBasis == (int)PayBasis.Salaried)
            {
                // Zero hours return 0 at once, skipping the conversion and rounding.
                if (details.WeeklyPayPeriodHours == 0)
                    return details.WeeklyPayPeriodHours;

                switch (details.PayFrequency)
                {
                    case (int)FrequencyOfPay.Weekly:
                        weeklyAmount = details.WeeklyPayPeriodHours;
                        break;
                    case (int)FrequencyOfPay.Fortnightly:
                        // A fortnight of 80 hours gives 40 weekly hours.
                        weeklyAmount = details.WeeklyPayPeriodHours / 2; //2 weeks
                        break;
                    case (int)FrequencyOfPay.Monthly:
                        // A monthly period is 12/52 = 3/13 of a week's share, so 173.33 period
                        // hours give 173.33 × 3 / 13 = 40.00 weekly hours.
                        weeklyAmount = details.WeeklyPayPeriodHours * (3M / 13M);
                        break;
                    case (int)FrequencyOfPay.Quarterly:
                        weeklyAmount = details.WeeklyPayPeriodHours * (3M / 13M);
                        break;
                    case (int)FrequencyOfPay.Yearly:
                        weeklyAmount = details.WeeklyPayPeriodHours * (1M / 13M);
                        break;
                    // An unrecognised frequency leaves the amount at 0.
                    default:
                        break;
                }
            }
            // Math.Round with two decimals uses midpoint-to-even rounding, so the monthly case of
            // 173.33 × 3 / 13 = 39.9992 becomes 40.00.
            return Math.Round(weeklyAmount, 2);
        }

        /// <summary>
        /// Retrieve all the Timesheet summaries by given employee Id as per date range.
        /// </summary>
        public IEnumerable<ITimesheetSummary> GetTimesheetSummary(int employeeId, DateTime? initialDate, DateTime startDate, DateTime endDate)
        {
            // The context is disposed when the block ends, so every query on it must run before
            // the method returns.
            using(var dataContext = CreateEFDataContext())
            {
                // The lower bound is startDate's start of day and the exclusive upper bound is
                // endDate's StartOfNextDay, so entries timed during endDate are included. Date is
                // remapped through GetCurrentWeekDate using initialDate and startDate, so it may
                // differ from the stored entry date.
                var timesheetEntries = dataContext.GetTable<PTimesheetEntry>()
                    .Where(timesheetEntry => timesheetEntry.Date >= startDate.StartOfDay() 
                        && timesheetEntry.Date < endDate.StartOfNextDay()
                        && timesheetEntry.EmployeeId == employeeId)
                        .Select(timesheetEntry => new TimesheetSummary
                    {
                        Id = timesheetEntry.RecordID,
                        Date = GetCurrentWeekDate(initialDate, timesheetEntry.Date, startDate),                        
                        PayrollCategory = timesheetEntry.HourlyWagesPayrollCategoryId,
                        Customer = timesheetEntry.CustomerId,
                        Job = timesheetEntry.JobId,
                        Hour = timesheetEntry.Hours,
                        HoursPaid = timesheetEntry.HoursPaid,
                        Notes = timesheetEntry.Notes,
                        StartStopDescription = timesheetEntry.StartStopDescription
                    }).ToList();

                // The list was materialised by ToList above, so it stays usable after the context
                // is disposed.
                return timesheetEntries;
            }
        }

    }
}
