/*
 * Turns stored payroll rows into the summaries that payroll processing and its reports show: pay
 * slips to email, unpaid liabilities, timesheets, pay-run templates and checks, standard pays,
 * entitlements and period totals. Each public method opens its own data context in a using block
 * and reads everything into lists with ToList before the context is disposed. Most methods run one
 * main query and then fetch the employees for the card ids it returned through LoadEmployees. They
 * match the two in memory with TryGetValue, so every use of the employee tolerates a missing card
 * and falls back to null, zero or an empty name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Pay slips to email, payroll liabilities, timesheets and pay runs for processing payroll,
    /// and the standard pays.
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// The twin of GetEmployeePaySlipsToBePrinted for email: the pays whose slip was (or, with
        /// selectUnprintedOnly, was not yet) emailed, with the address from the employee's payroll
        /// details.
        /// </summary>
        public IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBeEmailed(int? cardId, string chequeFromId, string chequeToId, int? customListValue1,
                                       int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate,
                                       string identifiers, bool selectUnprintedOnly)
        {
            // Unlike the other methods, this one works on the non-flat context, whose card query
            // takes the identifier and custom-list filters directly.
            using (var context = CreateEFDataContext())
            {
                var employeeCards = context.GetCardsWithContext(null, null, null, null, identifiers, customListValue1, customListValue2, customListValue3).Where(c => c.CardType == EMPLOYEE_PAYMENT_EVENT);
                // The enum is cast to int once so that the query compares plain integer columns
                // against a captured value.
                var emailed = (int)DocumentAction.Emailed;
                // The left join on payroll details keeps employees without details, who get a null
                // email. With selectUnprintedOnly, a pay is kept when its slip was not emailed, or
                // when emailing is still intended even though it was emailed already. For example,
                // action Emailed with intention Emailed is kept. Otherwise only pays already
                // emailed are kept. fromDate is compared as given, while the whole of toDate's day
                // is included. Pays with a zero or negative cached amount are never listed, and
                // the total shown adds the cached tax to the cached amount.
                var query = from c in employeeCards
                            join epe in context.GetTable<PEmployeePaymentEvent>() on c.RecordID equals epe.CardId
                            join pd in context.GetTable<PEmployeePayrollDetails>() on c.RecordID equals pd.EmployeeId into details
                            from pd in details.DefaultIfEmpty()
                            where
                             ((selectUnprintedOnly && (epe.DeliveryAction != emailed || epe.DeliveryIntention == emailed)) ||
                             (!selectUnprintedOnly && epe.DeliveryAction == emailed)) &&
                             (fromDate == null || epe.DateOccurred >= fromDate) &&
                             (toDate == null || epe.DateOccurred < toDate.Value.StartOfNextDay()) &&
                             (cardId == null || epe.CardId == cardId) &&
                             (epe.CachedAmount > 0)
                            select new EmployeePaymentEventSummary(
                                epe.RecordID, c.RecordID, epe.Description,
                                RepositoryHelper.GetCardNameLastCommaFirst(c.IsIndividual, c.CompanyName, c.Name, c.Name2),
                                epe.DateOccurred.Date, epe.CachedAmount + epe.CachedTaxAmount,
                                pd == null ? null : pd.PaySlipEmail,
                                epe.UID.GetValueOrDefault());
                // The results are read into memory here because the cheque-number range filter
                // below runs on the list, not in the database.
                var results = query.ToList();

                // The range filter runs only when at least one bound is given; with both empty,
                // every matching pay is returned.
                if (!string.IsNullOrEmpty(chequeFromId) || !string.IsNullOrEmpty(chequeToId))
                {
                    return PresentationRepository.FilterByIDRange(results, chequeFromId, chequeToId).ToList().AsReadOnly();
                }
                // The list is returned as a read-only wrapper, so callers cannot add or remove
                // entries.
                return results.AsReadOnly();
            }
        }

        /// <summary>
        /// The tax, deduction, expense and superannuation lines of every pay that are not marked
        /// paid, with what liability payments have paid of them so far.
        /// </summary>
        public IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary()
        {
            // A null pay id means no pay filter, so every pay's unpaid liability lines are
            // considered.
            return GetPayLiabilities(null);
        }

        /// <summary>
        /// As GetPayLiabilitySummary, for the lines of the one pay (employee payment) with that
        /// record id.
        /// </summary>
        public IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary(int recordId)
        {
            // Shares the same loading and owing calculation; only the pay filter differs.
            return GetPayLiabilities(recordId);
        }

        /// <summary>
        /// Gets the lines, the payments made against them and the employees in three separate
        /// reads, then combines them per line. A line is kept only while something is still owed on
        /// it.
        /// </summary>
        private IEnumerable<IPayLiabilitySummary> GetPayLiabilities(int? employeePaymentEventId)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The upper date is kept one day below DateTime.MaxValue so that the next-day end
                // which LoadPaymentLines derives from it stays in range. A null IsLiabilityPaid
                // counts as not paid. The filter for a single pay runs in memory, after every
                // payment line has been read.
                var lines = LoadPaymentLines(dataContext, DateTime.MinValue, DateTime.MaxValue.AddDays(-1))
                    .Where(l => IsLiabilityLine(l.LineType) && l.IsLiabilityPaid != true
                                && (employeePaymentEventId == null || l.EventId == employeePaymentEventId))
                    .ToList();
                // The ids of the kept lines limit the liability-payment query to rows that can
                // affect these lines.
                var lineIds = lines.Select(l => l.LineId).ToList();
                // Only the line id and amount are read, which is all the owing calculation needs.
                var paid = dataContext.GetTable<PFPayLiabilityDetails>()
                    .Where(p => lineIds.Contains(p.EmployeePaymentEventLineId))
                    .Select(p => new { p.EmployeePaymentEventLineId, p.Amount })
                    .ToList();
                // Duplicate card ids are fine here, because LoadEmployees de-duplicates them. A
                // pay without a card carries card id 0, finds no employee and ends up with an
                // empty name.
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));

                return lines.Select(l =>
                {
                    // A line with no amount counts as owing nothing before payments are
                    // subtracted.
                    var amount = l.Amount ?? 0;
                    // Sums every liability payment made against this line; a line with no payments
                    // sums to 0.
                    var amountPaid = paid.Where(p => p.EmployeePaymentEventLineId == l.LineId).Sum(p => p.Amount);
                    // The out variable stays null when the card was not found, and GetEmployeeName
                    // turns that into an empty string.
                    employees.TryGetValue(l.CardId, out var employee);
                    // AmountOwing is the line amount minus what has been paid. For example, 500
                    // with payments of 200 and 300 gives 0 and the line is dropped by the filter
                    // below. 500 with 200 paid gives 300. An overpaid line, such as 500 with 600
                    // paid, owes -100 and is still listed.
                    return new PayLiabilitySummary
                    {
                        Id = l.LineId,
                        EmployeePaymentEventId = l.EventId,
                        EmployeeId = l.CardId,
                        EmployeeName = GetEmployeeName(employee),
                        ChequeNumber = l.ChequeNumber,
                        DateOccurred = l.DateOccurred,
                        PayPeriodStart = l.PayPeriodStart,
                        PayPeriodEnd = l.PayPeriodEnd,
                        PayrollCategoryId = l.CategoryId,
                        PayrollCategoryDescription = l.CategoryDescription,
                        LiabilityType = GetPayLiabilityFromLineType(l.LineType),
                        SuperannuationType = GetSuperannuationTypeFromLineType((EmployeePaymentEventLineType)l.LineType),
                        Amount = amount,
                        AmountPaid = amountPaid,
                        AmountOwing = amount - amountPaid
                    };
                })
                .Where(l => l.AmountOwing != 0)
                .Cast<IPayLiabilitySummary>()
                .ToList();
            }
        }

        /// <summary>
        /// The timesheet entries of the employees between the two dates, one a day and category,
        /// with the week (starting on startWeek) that each falls in and the hours not paid yet.
        /// </summary>
        public IEnumerable<IPayrollTimesheetSummary> GetPayrollTimesheetSummary(IList<int> employeeIds, DateTime startDate, DateTime endDate, DayOfWeek startWeek)
        {
            // Each entry becomes one row with its unpaid hours; the week start and weekday are
            // worked out in memory.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // A null employee list becomes an empty one, which matches no entry and returns an
                // empty result.
                var ids = (employeeIds ?? new List<int>()).ToList();
                // The range runs from midnight of startDate to just before midnight after endDate,
                // so both end days are included whole.
                var start = startDate.StartOfDay();
                var end = endDate.StartOfNextDay();
                // Sorting and filtering run in the database. ToList comes before Select because
                // DateUtility and DayOfWeek are evaluated in memory. HoursUnpaid is Hours minus
                // HoursPaid, so 8 hours with 5 paid leaves 3.
                return dataContext.GetTable<PFTimesheetEntry>()
                    .Where(t => ids.Contains(t.EmployeeId) && t.Date >= start && t.Date < end)
                    .OrderBy(t => t.EmployeeId).ThenBy(t => t.Date).ThenBy(t => t.RecordID)
                    .ToList()
                    .Select(t => new PayrollTimesheetSummary
                    {
                        Id = t.RecordID,
                        EmployeeId = t.EmployeeId,
                        Date = t.Date,
                        DayOfWeek = t.Date.DayOfWeek,
                        WeekStartDate = DateUtility.GetStartOfWeek(t.Date, startWeek),
                        PayrollCategoryId = t.HourlyWagesPayrollCategoryId,
                        CustomerId = t.CustomerId,
                        JobId = t.JobId,
                        Hours = t.Hours,
                        HoursPaid = t.HoursPaid,
                        HoursUnpaid = t.Hours - t.HoursPaid,
                        Notes = t.Notes
                    })
                    .Cast<IPayrollTimesheetSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The pays that a pay run holds before they are recorded, by employee name.
        /// </summary>
        public IEnumerable<IEmployeePaymentTemplateSummary> GetEmployeePaymentTemplatesByPayRun(int payRunId)
        {
            // Inactive templates are listed too, with their IsActive flag, unlike
            // GetPayRunSummary.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The inner join drops any template whose card is missing. The name is formatted
                // and sorted on only after ToList, because GetFormattedCardName runs in memory.
                return (from t in dataContext.GetTable<PFEmployeePaymentTemplate>()
                        join c in dataContext.GetTable<PFCard>() on t.CardId equals c.RecordID
                        where t.PayRunId == payRunId
                        select new { t, c })
                    .ToList()
                    .Select(x => new EmployeePaymentTemplateSummary
                    {
                        Id = x.t.RecordID,
                        PayRunId = x.t.PayRunId,
                        CardId = x.t.CardId,
                        EmployeeName = GetFormattedCardName(x.c, true),
                        TransactionNumber = x.t.TransactionNumber,
                        Memo = x.t.Memo,
                        NetAmount = x.t.NetAmount,
                        EmployeePaymentMethod = x.t.EmployeePaymentMethod,
                        IsActive = x.t.IsActive
                    })
                    .OrderBy(s => s.EmployeeName)
                    .Cast<IEmployeePaymentTemplateSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// Every line of every active pay of the pay run, for checking before the pays are
        /// recorded: the category, hours and amount with the employee, pay period and net pay.
        /// </summary>
        public IEnumerable<IRptPayRunVerification> GetPayRunSummary(int payRunId, string frequency)
        {
            // Produces one verification row per template line. Each row carries the employee's
            // details and the template's gross and net pay.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The pay run supplies the period and the pay date shown on every row.
                var payRun = dataContext.GetTable<PFPayRun>().FirstOrDefault(p => p.RecordID == payRunId);
                if (payRun == null)
                {
                    // An unknown pay run id gives an empty list rather than an error.
                    return new List<IRptPayRunVerification>();
                }

                // Only active templates are included, and lines whose category is missing fall out
                // of the inner join. Sorting by card and then line id keeps each employee's lines
                // together in entry order.
                var lines = (from t in dataContext.GetTable<PFEmployeePaymentTemplate>()
                             join l in dataContext.GetTable<PFEmployeePaymentTemplateLine>() on t.RecordID equals l.EmployeePaymentTemplateId
                             join pc in dataContext.GetTable<PFPayrollCategory>() on l.PayrollCategoryId equals pc.RecordID
                             where t.PayRunId == payRunId && t.IsActive
                             orderby t.CardId, l.RecordID
                             select new { Template = t, Line = l, Category = pc }).ToList();
                // Employees are loaded once for every card in the run, then looked up per line.
                var employees = LoadEmployees(dataContext, lines.Select(x => x.Template.CardId));

                return lines.Select(x =>
                {
                    // A missing card leaves the employee null, so the name fields are null and
                    // salary and rate fall back to 0.
                    employees.TryGetValue(x.Template.CardId, out var employee);
                    // The employee may have a card but no payroll details, in which case the
                    // salary, rate, classification and fund fall back as well.
                    var details = employee?.Details;
                    // GrossPay is recomputed for each row as the sum of the wage-type lines of the
                    // same template. A template with wage lines of 1000 and 200 and a tax line of
                    // 300 therefore carries 1200 on all three of its rows.
                    var employeeLine = new RptEmployeePayVerificationLine
                    {
                        EmployeeCardId = x.Template.CardId,
                        EmpolyeeIdentifier = employee?.Card.CardIdentifier,
                        Name = employee?.FirstName,
                        LastName = employee?.LastName,
                        PayPeriodBegin = payRun.PayPeriodStart,
                        PayPeriodEnd = payRun.PayPeriodEnd,
                        PayFrequency = frequency,
                        AnnualSalary = details?.AnnualSalary ?? 0,
                        HourlyRate = details?.HourlyRate ?? 0,
                        EmploymentClassification = details?.EmploymentClassification?.Description,
                        SuperannuationFund = details?.SuperannuationFund?.Description,
                        PaymentDate = payRun.PayDate,
                        GrossPay = lines.Where(g => g.Template.RecordID == x.Template.RecordID && g.Category.Type == PAYROLL_CATEGORY_TYPE_WAGES).Sum(g => g.Line.Amount ?? 0),
                        NetPay = x.Template.NetAmount
                    };
                    // Hours are passed as text in the current culture, so 7.5 hours appears as
                    // "7,5" under a culture that uses a decimal comma. Missing hours show as "0".
                    return new RptPayrollVerification(x.Template.RecordID, x.Category.Description,
                        (x.Line.Hours ?? 0).ToString(CultureInfo.CurrentCulture), x.Line.Amount, null, null, x.Category.Type, employeeLine)
                    {
                        CalculationBasis = x.Category.CalculationBasis,
                        PayrollCategoryTypeDescription = GetPayrollTypeName(x.Category.Type),
                        EntitlementPayrollCategoryId = x.Line.EntitlementPayrollCategoryId,
                        LeaveStart = x.Line.StartDate,
                        LeaveEnd = x.Line.EndDate,
                        Note = x.Line.Notes
                    };
                })
                .Cast<IRptPayRunVerification>()
                .ToList();
            }
        }

        /// <summary>
        /// The standard pay of every employee with payroll details: one row a line, with the
        /// employee's frequency, hours a pay and last pay, by employee name and category.
        /// </summary>
        public IEnumerable<IRptStandardPayDetails> GetRFStandardPayDetails()
        {
            // Joins every standard-pay line to its payroll details and category, then adds each
            // employee's last pay from that employee's payment events.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Inner joins mean that payroll details with no lines, or lines whose category is
                // missing, produce no rows.
                var lines = (from l in dataContext.GetTable<PFEmployeePayrollDetailsLine>()
                             join d in dataContext.GetTable<PFEmployeePayrollDetails>() on l.EmployeePayrollDetailsId equals d.RecordID
                             join pc in dataContext.GetTable<PFPayrollCategory>() on l.PayrollCategoryId equals pc.RecordID
                             select new { Line = l, Details = d, Category = pc }).ToList();
                // Employees are looked up by the EmployeeId held on the payroll details.
                var employees = LoadEmployees(dataContext, lines.Select(x => x.Details.EmployeeId));
                // Only cards that were actually found are used to search for last pays.
                var cardIds = employees.Keys.ToList();
                // All payment events of these cards are read and grouped in memory, and each card
                // keeps its latest one by date. If two pays share the latest date, First takes
                // whichever the ordering puts first.
                var lastPays = dataContext.GetTable<PFBusinessEvent>()
                    .Where(e => e.Type == EMPLOYEE_PAYMENT_EVENT && e.CardId != null && cardIds.Contains(e.CardId.Value))
                    .Select(e => new { CardId = e.CardId.Value, e.DateOccurred, e.CachedAmount })
                    .ToList()
                    .GroupBy(e => e.CardId)
                    .ToDictionary(g => g.Key, g => g.OrderByDescending(e => e.DateOccurred).First());

                // Builds one row per standard-pay line; the employee part repeats on each of that
                // employee's rows.
                return lines.Select(x =>
                {
                    employees.TryGetValue(x.Details.EmployeeId, out var employee);
                    // An employee who has never been paid gets a null last-pay date and amount.
                    lastPays.TryGetValue(x.Details.EmployeeId, out var lastPay);
                    // The cast to int drops any fraction of the weekly hours, so 37.5 becomes 37.
                    var employeeLine = new RptEmployeePayrollDetailsLine(x.Details.EmployeeId, GetEmployeeName(employee), x.Details.PayFrequency,
                        (int)x.Details.WeeklyPayPeriodHours, lastPay?.DateOccurred, null, null, employee?.Identifier)
                    {
                        PayrollCategoryId = x.Category.RecordID,
                        PayrollCategoryType = x.Category.Type,
                        PayrollCategoryTypeDescription = GetPayrollTypeName(x.Category.Type),
                        WageType = x.Category.WageType,
                        LastPayAmount = lastPay?.CachedAmount,
                        CustomList1 = employee?.Card.GetCardCustomListValue(0, string.Empty),
                        CustomList2 = employee?.Card.GetCardCustomListValue(1, string.Empty),
                        CustomList3 = employee?.Card.GetCardCustomListValue(2, string.Empty)
                    };
                    // The final order is by employee name and then by category description.
                    return new RptStandardPayDetails(x.Details.RecordID, x.Category.Description, x.Line.Amount, null,
                        GetPayrollTypeName(x.Category.Type), x.Line.Hours, employeeLine)
                    {
                        EmpPayDtlsLineId = x.Line.RecordID,
                        PayrollCategory = new RptPayrollCategory(x.Category)
                    };
                })
                .OrderBy(s => s.PayrollEmployeeDetails.EmployeeName)
                .ThenBy(s => s.PayrollCategoryDescription)
                .Cast<IRptStandardPayDetails>()
                .ToList();
            }
        }

        /// <summary>
        /// The entitlements on the payroll details of the employee: for the current payroll year
        /// the hours carried over, accrued by pays and taken (hourly lines booked against the
        /// entitlement).
        /// </summary>
        public IEnumerable<IEntitlementsPayrollCategorySummary> GetCurrentPayrollYearEntitlementsPayrollCategorySummary(int employeePayrollDetailsId)
        {
            // For each entitlement category on the payroll details, reports the carried-over
            // hours, the hours accrued and the hours taken in the current payroll year.
            using (var dataContext = CreateEFFlatDataContext())
            {
                var details = dataContext.GetTable<PFEmployeePayrollDetails>().FirstOrDefault(d => d.RecordID == employeePayrollDetailsId);
                // Unknown payroll details give an empty list.
                if (details == null)
                {
                    return new List<IEntitlementsPayrollCategorySummary>();
                }

                // The payroll year selects both the carry-over rows and the date range of the pays
                // read below.
                var payrollYear = GetCurrentPayrollYear(dataContext);
                // Both standard and user-defined entitlement lines count. Distinct yields one
                // category even when several lines point at it.
                var entitlements = (from l in dataContext.GetTable<PFEmployeePayrollDetailsLine>()
                                    join pc in dataContext.GetTable<PFPayrollCategory>() on l.PayrollCategoryId equals pc.RecordID
                                    where l.EmployeePayrollDetailsId == employeePayrollDetailsId
                                          && (l.Type == PEmployeePayrollDetailsEntitlementLine.PEmployeePayrollDetailsEntitlementLine_TypeId ||
                                              l.Type == PEmployeePayrollDetailsUserDefinedEntitlementLine.PEmployeePayrollDetailsUserDefinedEntitlementLine_TypeId)
                                    select pc).Distinct().ToList();
                // Carry-over rows are kept only for this employee's details and this payroll year.
                var carryOver = dataContext.GetTable<PFEmployeePayrollDetailsEntitlementAccrual>()
                    .Where(a => a.EmployeePayrollDetailsId == employeePayrollDetailsId && a.PayrollYear == payrollYear)
                    .ToList();
                // Pay lines are read only for the employee that the details belong to, across the
                // payroll year's start and end dates.
                var lines = LoadPaymentLines(dataContext, DateUtility.PayrollYearStartDate(payrollYear), DateUtility.PayrollYearEndDate(payrollYear), details.EmployeeId);

                // Accrued hours come from entitlement lines in the category itself. Taken hours
                // come from hourly wage lines whose EntitlementPayrollCategoryId points at it. For
                // example, a carry-over of 10, two pays accruing 3.04 each and one 7.6-hour hourly
                // line against the entitlement give 10, 6.08 and 7.6. A null calculation basis
                // becomes enum value 0.
                return entitlements.Select(pc => new EntitlementPayrollCategorySummary(
                        pc.RecordID,
                        pc.Description,
                        (EntitlementPayrollCategoryType)pc.CalculationBasis.GetValueOrDefault(),
                        carryOver.Where(a => a.EntitlementPayrollCategoryId == pc.RecordID).Sum(a => a.CarryOver),
                        lines.Where(l => l.LineType == EmpPaymentEventEntitlementLine && l.CategoryId == pc.RecordID).Sum(l => l.Hours ?? 0),
                        lines.Where(l => l.LineType == EmpPaymentEventHourlyWagesLine && l.EntitlementPayrollCategoryId == pc.RecordID).Sum(l => l.Hours ?? 0),
                        pc.EndYearCarryOverEntitlement))
                    .Cast<IEntitlementsPayrollCategorySummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The hours and amount paid in each payroll category between the two dates, by category
        /// type and category.
        /// </summary>
        public IEnumerable<IRptPayrollSummary> GetPayrollSummaryForPeriod(DateTime fromDate, DateTime toDate)
        {
            // Totals every payment line in the dated range by payroll category.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Missing hours or amounts count as 0. Two lines of 38 hours for 1,000 in one
                // category give a single row of 76 hours and 2,000. Rows sort by category type
                // number and then by description.
                return LoadPaymentLines(dataContext, fromDate, toDate)
                    .GroupBy(l => new { l.CategoryId, l.CategoryType, l.CategoryDescription })
                    .OrderBy(g => g.Key.CategoryType).ThenBy(g => g.Key.CategoryDescription)
                    .Select(g => new RptPayrollSummary(g.Key.CategoryId, g.Key.CategoryDescription,
                        g.Sum(l => l.Hours ?? 0), g.Sum(l => l.Amount ?? 0),
                        new RptPayrollCategoryType(g.Key.CategoryType, GetPayrollTypeName(g.Key.CategoryType))))
                    .Cast<IRptPayrollSummary>()
                    .ToList();
            }
        }
    }
}
