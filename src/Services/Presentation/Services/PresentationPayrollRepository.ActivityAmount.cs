/*
 * Totals payroll activity for one payroll category and one card over an inclusive span of calendar
 * days, reading payment event lines through the presentation data context. The requested line type
 * selects which line subtype is queried. Each line is joined to its parent employee payment event,
 * so the card and date filters apply to the event while the category filter applies to the line.
 * Most branches sum the line amounts. The entitlement branch instead returns net hours:
 * entitlement hours minus hourly wage hours that are linked back to the same entitlement category.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using System;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository 
    {
       
        /// <summary>
        /// Gets the amount activity using presentation context
        /// </summary>
        /// <param name="dataContext">The Data Context to use</param>
        /// <param name="payrollCategoryId">Payroll Category ID</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="toDate">To Date</param>
        /// <param name="cardId">Card Wage or Salary</param>
        /// <param name="employeePaymentEventLineType">Type of payment line to total</param>
        /// <returns>Activities Amount</returns>
        private static decimal GetActivityAmount(IEFPresentationContext dataContext, int payrollCategoryId, DateTime fromDate, DateTime toDate, int cardId, EmployeePaymentEventLineType employeePaymentEventLineType)
        {
            // Only the calendar dates are compared, so times of day are ignored. A fromDate of 5
            // March 18:00 with a toDate of 5 March 09:00 still runs a query, but a toDate of 4
            // March returns before the database is touched.
            if (toDate.Date < fromDate.Date)
            {
                // A reversed range yields zero rather than an empty or failing query.
                return 0;
            }
            // Each branch repeats the same inner join and filters and differs only in the line
            // subtype it reads (and, for entitlements, the summed field). A change to the join or
            // the date window must be made in every branch to keep the totals consistent.
            switch (employeePaymentEventLineType)
            {
                case EmployeePaymentEventLineType.Earnings:
                    // The inner join pairs each line with the event whose RecordID equals the
                    // line's EmployeePaymentEventId. Lines whose parent is not an employee payment
                    // event are dropped. The date window is inclusive at fromDate.StartOfDay() and
                    // exclusive at toDate.StartOfNextDay().
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // Restricting the query to hourly wages lines means only timesheet-based earnings
                // are totalled here, by the same category, card and date filters.
                case EmployeePaymentEventLineType.TimesheetEarnings:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventHourlyWagesLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // Totals tax lines recorded against the category for this card.
                case EmployeePaymentEventLineType.Tax:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventTaxLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // Totals deduction lines recorded against the category for this card.
                case EmployeePaymentEventLineType.Deduction:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventDeductionLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // This enum value is mapped to the before-tax superannuation deduction line
                // subtype, so it totals those lines.
                case EmployeePaymentEventLineType.SuperannuationExpense:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // This value totals the after-tax superannuation deduction line subtype.
                case EmployeePaymentEventLineType.SuperDeductionAfterTax:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // This value is mapped to the superannuation expense line subtype.
                case EmployeePaymentEventLineType.SuperExpAfterTaxAtSuppRate:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventSuperannuationExpenseLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // Totals expense lines using the same join and window as the other branches.
                case EmployeePaymentEventLineType.Expense:
                    return dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventExpenseLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Amount).Sum();
                // Unlike the other branches, this case works in hours, not currency. The caller
                // receives an hour count through the same decimal return type.
                case EmployeePaymentEventLineType.Entitlement:
                    // Gross entitlement hours for the category over the window. The next query
                    // removes hours that timesheets already attribute to this entitlement.
                    var leave = dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventEntitlementLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.PayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Hours).Sum();
                    //Now remove any timesheet earnings related to leave
                    var timesheetEarnings = dataContext.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventHourlyWagesLine>()
                        .Join(dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>(),
                            epel => epel.EmployeePaymentEventId,
                            epe => epe.RecordID,
                            (epel, epe) => new { epel, epe })
                        .Where(h => h.epel.EntitlementPayrollCategoryId == payrollCategoryId
                                    && h.epe.CardId == cardId
                                    && h.epe.DateOccurred >= fromDate.StartOfDay()
                                    && h.epe.DateOccurred < toDate.StartOfNextDay())
                        .Select(h => h.epel.Hours).Sum();
                    // The net can go below zero when linked timesheet hours exceed the recorded
                    // entitlement hours. For example, entitlement lines of 10 hours and hourly
                    // wages lines of 4 hours that carry this category as
                    // EntitlementPayrollCategoryId return 6. A result of 10 entitlement hours
                    // against 12 linked hours returns -2.
                    return leave - timesheetEarnings;
            }
            // Any line type with no case above, including an undefined enum value, gives zero
            // rather than an error.
            return 0;
        }
    
       
    }
}
