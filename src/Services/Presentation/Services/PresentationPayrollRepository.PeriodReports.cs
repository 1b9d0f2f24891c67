/*
 * Builds the rows of the payroll reports for a date range, as part of the payroll repository. Most
 * methods open a flat data context and load the range's pay lines with LoadPaymentLines. They then
 * look up employees by card id through LoadEmployees, which yields a dictionary, and project each
 * line or group of lines into a report row. Every result is sorted where needed and turned into a
 * list inside the using block, so all queries run before the context is disposed. The entitlement
 * balance summary is built on top of the private entitlement detail overload. The register and
 * category summaries share SetPeriod to fill their period columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The payroll reports of a period: activity, pay advice, registers, superannuation,
    /// liabilities, journal, timesheets and entitlement balances.
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// An employee's total amount and hours of each line type and payroll category of the
        /// pays between the two dates, by employee name.
        /// </summary>
        internal IEnumerable<IRptEmployeesActivityDetail> GetRFEmployeesActivityDetail(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The lines come back as a list, so the grouping, summing and sorting below all
                // run in memory rather than in the database.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate);
                // Employees are keyed by card id. A line whose card is not found still produces a
                // row, with a null employee.
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));
                // Both card caches are read once for the whole report and are shared by every
                // group that Summarise folds.
                var projection = new ActivityDetailProjection
                {
                    cardCustomListValueCache = GetCustomListValue(dataContext),
                    cardCustomFieldValueCache = GetCustomFieldValue(dataContext)
                };

                return lines
                    .Select(l =>
                    {
                        // When the card is missing, employee stays null, so the name comes from
                        // GetEmployeeName(null) and the identifiers are null.
                        employees.TryGetValue(l.CardId, out var employee);
                        // Entitlement lines count hours only; every other line counts its amount and
                        // any hours it carries.
                        return new RptEmployeesActivityDetail(l.CardId, l.LineType, l.CategoryId, GetEmployeeName(employee),
                            employee?.Card.CardIdentifier, GetEmployeePaymentEventLineTypeDescription(l.LineType), l.CategoryDescription,
                            null, null, null, null, null, null, employee?.Identifier,
                            l.LineType == EmpPaymentEventEntitlementLine ? 0 : l.Amount ?? 0, l.Hours ?? 0);
                    })
                    .GroupBy(d => new EmployeeCategoryKey<int, int, int>(d.EmployeeId, d.PayrollCategoryTypeId, d.PayrollCategoryId))
                    .Select(projection.Summarise)
                    .OrderBy(d => d.EmployeeName).ThenBy(d => d.PayrollCategoryTypeId).ThenBy(d => d.PayrollCategoryDescription)
                    .Cast<IRptEmployeesActivityDetail>()
                    .ToList();
            }
        }

        /// <summary>
        /// The lines of the pays between the two dates that print on a pay advice, each with its pay
        /// and employee, by pay date and pay.
        /// </summary>
        internal IEnumerable<IRptEmployeesPayrollAdvice> GetRFEmployeesPayrollAdvice(DateTime fromDate, DateTime toDate)
        {
            // The rows are fully materialised before the context closes, because the projection
            // reads the category dictionary and the employee data loaded here.
            using (var dataContext = CreateEFFlatDataContext())
            {
                var lines = LoadPaymentLines(dataContext, fromDate, toDate);
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));
                var company = CompanyFile.Company;
                // All payroll categories are loaded into a dictionary. The indexer below throws if
                // a line's category id is not in it.
                var categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

                // Only lines whose category passes ShowOnPayAdvice reach the advice. Gross pay is
                // still computed from every line of the same pay, so a filtered-out wage line
                // would still count towards it.
                return lines
                    .Where(l => ShowOnPayAdvice(categories[l.CategoryId]))
                    .Select(l =>
                    {
                        employees.TryGetValue(l.CardId, out var employee);
                        // The lines of the current line's pay are re-selected for each advice
                        // line, so every advice line of one pay carries the same gross pay.
                        var payLines = lines.Where(p => p.EventId == l.EventId).ToList();
                        var details = employee?.Details;
                        return new RptEmployeesPayrollAdvice
                        {
                            EmployeePaymentEventId = l.EventId,
                            ChequeNumber = l.ChequeNumber,
                            PaymentDate = l.DateOccurred,
                            PayPeriodStart = l.PayPeriodStart,
                            PayPeriodEnd = l.PayPeriodEnd,
                            GrossPay = payLines.Where(p => p.LineType == EmpPaymentEventSalaryWagesLine || p.LineType == EmpPaymentEventHourlyWagesLine).Sum(p => p.Amount ?? 0),
                            NetPay = l.EventAmount,
                            EmployeeId = l.CardId,
                            EmployeeFirstName = employee?.FirstName,
                            EmployeeLastName = employee?.LastName,
                            CardIdentifier = employee?.Card.CardIdentifier,
                            CustomList1 = employee?.Card.GetCardCustomListValue(0, string.Empty),
                            CustomList2 = employee?.Card.GetCardCustomListValue(1, string.Empty),
                            CustomList3 = employee?.Card.GetCardCustomListValue(2, string.Empty),
                            PayFrequency = details == null ? null : GetPayFrequencyText(details.PayFrequency),
                            EmploymentClassification = details?.EmploymentClassification?.Description,
                            SuperannuationFund = details?.SuperannuationFund?.Description,
                            AnnualSalary = details?.AnnualSalary ?? 0,
                            HourlyRate = details?.HourlyRate ?? 0,
                            Company = company.CompanyName,
                            ABN = company.ABN,
                            LineId = l.LineId,
                            PayrollCategoryId = l.CategoryId,
                            PayrollCategoryDescription = l.CategoryDescription,
                            PayrollCategoryTypeId = l.CategoryType,
                            PayrollCategoryTypeDescription = GetEmployeePaymentEventLineTypeDescription(l.LineType),
                            Hours = l.Hours,
                            Rate = l.Hours.GetValueOrDefault() != 0 && l.Amount.HasValue ? Math.Round(l.Amount.Value / l.Hours.Value, 6) : (decimal?)null,
                            Amount = l.Amount,
                            Notes = l.Notes
                        };
                    })
                    .Cast<IRptEmployeesPayrollAdvice>()
                    .ToList();
            }
        }

        /// <summary>
        /// The superannuation lines of the pays between the two dates, each with the fund of the
        /// employee's payroll details.
        /// </summary>
        internal IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundDetail(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Only superannuation lines are kept. The list is materialised so that the
                // employee lookup and the projection both work on the same filtered lines.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate).Where(l => IsSuperannuationLine(l.LineType)).ToList();
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));

                return lines
                    .Select(l =>
                    {
                        employees.TryGetValue(l.CardId, out var employee);
                        // The fund is the one on the employee's current payroll details, not one
                        // stored on the line. Changing an employee's fund therefore moves their
                        // past lines under the new fund.
                        var fund = employee?.Details?.SuperannuationFund;
                        // With no fund, the fund id falls back to 0 and the name and membership
                        // number are null. The contribution type is null when GetContributionType
                        // cannot name it.
                        return new RptSuperannuationAccrualByFund(l.LineId, l.EventId, l.CardId, GetEmployeeName(employee),
                            employee?.Details?.SuperannuationFundMembershipNumber, l.CategoryId, GetPayrollTypeName(l.CategoryType),
                            l.CategoryDescription, l.Amount ?? 0, l.PayPeriodStart, l.PayPeriodEnd,
                            new RptSuperannuationFundDetails(fund?.RecordID ?? 0, fund?.Description, fund?.EmployerMembershipNumber,
                                l.CategoryDescription, GetContributionType(l.ContributionBasis, l.CategoryType)));
                    })
                    .OrderBy(a => a.FundDetails.Name).ThenBy(a => a.EmployeeName).ThenBy(a => a.PayrollCategoryDescription)
                    .Cast<IRptSuperannuationAccrualByFund>()
                    .ToList();
            }
        }

        /// <summary>
        /// The superannuation lines of the pays between the two dates, for an advice to each
        /// employee.
        /// </summary>
        internal IEnumerable<IRptSuperannuationEmployeeAdviceDetail> GetRFSuperannuationEmployeeAdviceDetail(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The filter is the same as in the accrual report, but here the rows are ordered
                // by employee and payment date instead of by fund.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate).Where(l => IsSuperannuationLine(l.LineType)).ToList();
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));

                return lines
                    .Select(l =>
                    {
                        employees.TryGetValue(l.CardId, out var employee);
                        return new RptSuperannuationEmployeeAdviceDetail
                        {
                            Id = l.LineId,
                            EmployeeId = l.CardId,
                            EmployeeName = GetEmployeeName(employee),
                            CardIdentifier = employee?.Card.CardIdentifier,
                            SuperannuationFundName = employee?.Details?.SuperannuationFund?.Description,
                            SuperannuationFundMembershipNumber = employee?.Details?.SuperannuationFundMembershipNumber,
                            PayrollCategoryId = l.CategoryId,
                            CategoryType = l.CategoryType,
                            ContributionBasis = l.ContributionBasis,
                            PayrollCategoryDescription = l.CategoryDescription,
                            PayPeriodStart = l.PayPeriodStart ?? l.DateOccurred,
                            PayPeriodEnd = l.PayPeriodEnd ?? l.DateOccurred,
                            PaymentDate = l.DateOccurred,
                            Amount = l.Amount ?? 0,
                            EmployeePaymentEventId = l.EventId
                        };
                    })
                    .OrderBy(a => a.EmployeeName).ThenBy(a => a.PaymentDate)
                    .Cast<IRptSuperannuationEmployeeAdviceDetail>()
                    .ToList();
            }
        }

        /// <summary>
        /// The contribution type of a superannuation category, or null when the category has no
        /// name for its contribution basis.
        /// </summary>
        private static string GetContributionType(int? contributionBasis, int categoryType)
        {
            // The helper signals a basis or type it cannot name by throwing
            // InvalidOperationException. Catching it lets a single odd category blank out its own
            // cell instead of failing the whole report.
            try
            {
                return PayrollCategoryHelper.GetSuperannuationContributionType(contributionBasis, categoryType);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// The payroll liabilities paid between the two dates: each amount a liability payment paid
        /// off a line of a pay.
        /// </summary>
        internal IEnumerable<IRptLiabilitiesPaymentRegisterDetail> GetRFPayLiabilitiesPayRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The range is half-open: from the start of fromDate up to, but not including, the
                // start of the day after toDate. A payment at any time on toDate is therefore
                // included.
                var start = fromDate.StartOfDay();
                var end = toDate.StartOfNextDay();
                // A liability detail links in two directions. One runs through the payment's
                // business event line to the payment event (paid), which supplies the date filter.
                // The other runs to the pay line and pay event it settles, with the pay line's
                // category. A detail missing any link drops out of the inner joins.
                var rows = (from d in dataContext.GetTable<PFPayLiabilityDetails>()
                            join bel in dataContext.GetTable<PFBusinessEventLine>() on d.ParentBusinessEventLineId equals bel.RecordID
                            join paid in dataContext.GetTable<PFBusinessEvent>() on bel.ParentBusinessEventId equals paid.RecordID
                            join line in dataContext.GetTable<PFEmployeePaymentEventLine>() on d.EmployeePaymentEventLineId equals line.RecordID
                            join pay in dataContext.GetTable<PFBusinessEvent>() on d.EmployeePaymentEventId equals pay.RecordID
                            join pc in dataContext.GetTable<PFPayrollCategory>() on line.PayrollCategoryId equals pc.RecordID
                            where paid.DateOccurred >= start && paid.DateOccurred < end
                            orderby paid.DateOccurred, paid.RecordID, d.RecordID
                            select new { Detail = d, Paid = paid, Pay = pay, Category = pc }).ToList();
                // A pay with no card is looked up under key 0, so its row gets the name
                // GetEmployeeName returns for a missing employee.
                var employees = LoadEmployees(dataContext, rows.Select(r => r.Pay.CardId ?? 0));

                return rows.Select(r =>
                {
                    employees.TryGetValue(r.Pay.CardId ?? 0, out var employee);
                    return new RptLiabilitiesPaymentRegisterDetail
                    {
                        PayLiabiliesEventId = r.Paid.RecordID,
                        PayLiabilitiesDetailsId = r.Detail.RecordID,
                        PayEmployeeEventId = r.Pay.RecordID,
                        PayrollCategory = new RptPayrollCategory(r.Category),
                        EventId = r.Paid.Description,
                        DatePaid = r.Paid.DateOccurred,
                        PayPeriodStart = r.Pay.PayPeriodStart,
                        PayPeriodEnd = r.Pay.PayPeriodEnd,
                        Amount = r.Detail.Amount,
                        EmployeeName = GetEmployeeName(employee)
                    };
                })
                .Cast<IRptLiabilitiesPaymentRegisterDetail>()
                .ToList();
            }
        }

        /// <summary>
        /// The journal of the pays between the two dates: each line posted to its account (wages
        /// and employer expenses as debits, tax, deductions and superannuation as credits) and the
        /// net pay credited to the account it was paid from.
        /// </summary>
        internal IEnumerable<IRptPayrollJournal> GetRFPayrollJournal(DateTime fromDate, DateTime toDate)
        {
            // Lines and employees are held in a list and a dictionary outside the first using
            // block. The flat context can then close before the second, non-flat context opens for
            // the accounts.
            List<PaymentLine> lines;
            Dictionary<int, EmployeeInfo> employees;
            using (var dataContext = CreateEFFlatDataContext())
            {
                lines = LoadPaymentLines(dataContext, fromDate, toDate);
                employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));
            }

            using (var context = CreateEFDataContext())
            {
                // Accounts are needed for three kinds of id: each line's account, each line's
                // expense account and the pay's own account for the net-pay posting. Nulls are
                // dropped and duplicates removed, so each account is fetched once.
                var accountIds = lines.Select(l => l.AccountId).Concat(lines.Select(l => l.ExpenseAccountId)).Concat(lines.Select(l => l.EventAccountId))
                    .Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
                // The Contains filter is sent to the database. The results are then keyed by
                // RecordID so that NewLine can look accounts up in memory.
                var accounts = context.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PAccount>()
                    .Where(a => accountIds.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
                var journal = new List<RptPayrollJournal>();
                // Each pay becomes one block of postings. Every line in the group shares the pay's
                // event, so the first line supplies the pay-level fields: date, card, cheque
                // number, event account and event amount.
                foreach (var pay in lines.GroupBy(l => l.EventId))
                {
                    var first = pay.First();
                    employees.TryGetValue(first.CardId, out var employee);
                    // The local function captures the pay's first line, the employee and the
                    // account dictionary. An account id that is null or was not loaded yields a
                    // null Acct rather than an error.
                    RptPayrollJournal NewLine(int lineId, int? accountId, decimal? amount, bool isCredit) => new RptPayrollJournal
                    {
                        TransId = first.EventId,
                        TransDate = first.DateOccurred,
                        CardId = first.CardId,
                        EmployeeFirstName = employee?.FirstName,
                        EmployeeSurame = employee?.LastName,
                        EmployeeIdentifier = employee?.Card.CardIdentifier,
                        EmployeeTfn = employee?.Details?.TaxFileNumber,
                        ChequeNo = first.ChequeNumber,
                        LineId = lineId,
                        Acct = accountId.HasValue && accounts.TryGetValue(accountId.Value, out var account) ? new RptAccountBase(account) : null,
                        Amount = amount,
                        IsCreditPosting = isCredit,
                        CustomList1 = employee?.Card.GetCardCustomListValue(0, string.Empty),
                        CustomList2 = employee?.Card.GetCardCustomListValue(1, string.Empty),
                        CustomList3 = employee?.Card.GetCardCustomListValue(2, string.Empty),
                        Identifier = employee?.Identifier
                    };

                    // Entitlement lines carry hours only, and zero amounts would post nothing, so
                    // both are skipped. For example, a pay with wages 1000, tax 200 and
                    // superannuation 95 (which has an expense account) posts: 1000 debit, 200
                    // credit, 95 credit, 95 debit to the expense account, and then 800 net
                    // credited.
                    foreach (var line in pay.Where(l => l.LineType != EmpPaymentEventEntitlementLine && (l.Amount ?? 0) != 0))
                    {
                        // Only salary and hourly wage lines are debits. Every other posted line
                        // type (tax, deductions, superannuation, expenses) is credited to its own
                        // account.
                        bool isWages = line.LineType == EmpPaymentEventSalaryWagesLine || line.LineType == EmpPaymentEventHourlyWagesLine;
                        journal.Add(NewLine(line.LineId, line.AccountId, line.Amount, !isWages));
                        if (line.ExpenseAccountId.HasValue)
                        {
                            // An employer expense is also posted, as a debit, to its expense account.
                            journal.Add(NewLine(line.LineId, line.ExpenseAccountId, line.Amount, false));
                        }
                    }

                    // The net-pay posting has no pay line of its own, so it takes line id 0. It is
                    // always a credit of the pay's event amount to the pay's event account, and it
                    // is added once per pay even when every line was skipped.
                    journal.Add(NewLine(0, first.EventAccountId, first.EventAmount, true));
                }

                return journal.Cast<IRptPayrollJournal>().ToList();
            }
        }

        /// <summary>
        /// Every timesheet entry up to toDate, merged into weekly rows (weeks starting on Monday),
        /// one row per employee, category, job and customer.
        /// </summary>
        internal IEnumerable<IRptPayrollTimesheet> GetRFTimesheets(DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // There is no lower date bound: every entry up to the end of toDate is read,
                // including any time of day on toDate.
                var end = toDate.StartOfNextDay();
                var entries = (from t in dataContext.GetTable<PFTimesheetEntry>()
                               join pc in dataContext.GetTable<PFPayrollCategory>() on t.HourlyWagesPayrollCategoryId equals pc.RecordID
                               where t.Date < end
                               orderby t.EmployeeId, t.Date, t.RecordID
                               select new { Entry = t, Category = pc, JobName = t.Job.Name }).ToList();
                // Customers on entries are cards too, so they are loaded through the same employee
                // lookup. Their ids are merged with the employee ids into one dictionary.
                var employees = LoadEmployees(dataContext, entries.Select(e => e.Entry.EmployeeId).Concat(entries.Where(e => e.Entry.CustomerId.HasValue).Select(e => e.Entry.CustomerId.Value)));

                // The rows are built lazily. They are only projected when the amalgamation helper
                // enumerates them, which happens inside the using block, before the context is
                // disposed.
                var rows = entries.Select(e =>
                {
                    employees.TryGetValue(e.Entry.EmployeeId, out var employee);
                    EmployeeInfo customer = null;
                    if (e.Entry.CustomerId.HasValue)
                    {
                        employees.TryGetValue(e.Entry.CustomerId.Value, out customer);
                    }

                    return new RptPayrollTimesheet
                    {
                        ParentId = e.Entry.EmployeeId,
                        EntryId = e.Entry.RecordID,
                        EmpId = e.Entry.EmployeeId,
                        EmpName = GetEmployeeName(employee),
                        EmpIdentifier = employee?.Card.CardIdentifier,
                        EntryDate = e.Entry.Date,
                        PayrollCategory = new RptPayrollCategory(e.Category),
                        JobName = e.JobName,
                        JobId = e.Entry.JobId,
                        CustomerID = e.Entry.CustomerId,
                        CustomerName = customer == null ? null : GetFormattedCardName(customer.Card, false),
                        Notes = e.Entry.Notes,
                        StartStopDescription = e.Entry.StartStopDescription,
                        Hours = e.Entry.Hours,
                        CustomList1 = employee?.Card.GetCardCustomListValue(0, string.Empty),
                        CustomList2 = employee?.Card.GetCardCustomListValue(1, string.Empty),
                        CustomList3 = employee?.Card.GetCardCustomListValue(2, string.Empty),
                        Identifier = employee?.Identifier,
                        StartDate = DateUtility.GetStartOfWeek(e.Entry.Date, DayOfWeek.Monday),
                        EndDate = DateUtility.GetStartOfWeek(e.Entry.Date, DayOfWeek.Monday).AddDays(6)
                    };
                });

                // The counter starts at 1 and is handed to the helper by reference. Its value is
                // not read again after the call.
                var nextEntryId = 1;
                return PayrollTimesheetHelper.GetAmalgamatedTimeSheetList(rows, DayOfWeek.Monday, ref nextEntryId).Cast<IRptPayrollTimesheet>().ToList();
            }
        }

        /// <summary>
        /// The timesheet hours between the two dates that are not paid yet, each with what they
        /// come to at the employee's hourly rate.
        /// </summary>
        internal IEnumerable<IRptPayrollTimesheetUnprocessed> GetRFTimesheetsUnprocessed(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                var start = fromDate.StartOfDay();
                var end = toDate.StartOfNextDay();
                // Only entries with more hours than have been paid are read, so fully paid entries
                // never reach the report. The date range is half-open at the start of the day
                // after toDate.
                var entries = (from t in dataContext.GetTable<PFTimesheetEntry>()
                               join pc in dataContext.GetTable<PFPayrollCategory>() on t.HourlyWagesPayrollCategoryId equals pc.RecordID
                               where t.Date >= start && t.Date < end && t.Hours > t.HoursPaid
                               orderby t.EmployeeId, t.Date, t.RecordID
                               select new { Entry = t, Category = pc, JobName = t.Job.Name }).ToList();
                var employees = LoadEmployees(dataContext, entries.Select(e => e.Entry.EmployeeId).Concat(entries.Where(e => e.Entry.CustomerId.HasValue).Select(e => e.Entry.CustomerId.Value)));

                return entries.Select(e =>
                {
                    employees.TryGetValue(e.Entry.EmployeeId, out var employee);
                    EmployeeInfo customer = null;
                    if (e.Entry.CustomerId.HasValue)
                    {
                        employees.TryGetValue(e.Entry.CustomerId.Value, out customer);
                    }

                    // The unpaid hours are what is left after earlier pays. For example, 7.5 hours
                    // with 3 paid leaves 4.5.
                    var unpaid = e.Entry.Hours - e.Entry.HoursPaid;
                    var rate = employee?.Details?.HourlyRate;
                    return new RptPayrollTimesheetUnprocessed
                    {
                        Id = e.Entry.RecordID,
                        Employee = employee == null ? null : ToRptCardSummary(employee),
                        EmpHourlyRate = rate,
                        EmpWeeklyHrs = employee?.Details?.WeeklyPayPeriodHours,
                        EntryDate = e.Entry.Date,
                        PayrollCategory = e.Category.Description,
                        UnpaidHours = unpaid,
                        CalcAmount = Math.Round(unpaid * (rate ?? 0), 2),
                        CustomerName = customer == null ? null : GetFormattedCardName(customer.Card, false),
                        JobName = e.JobName,
                        PayFrequency = (PayFrequency)(employee?.Details?.PayFrequency ?? 0)
                    };
                })
                .Cast<IRptPayrollTimesheetUnprocessed>()
                .ToList();
            }
        }

        /// <summary>
        /// The tax, deduction, expense and superannuation lines of the pays between the two dates,
        /// with whether each is paid and the date of the last payment towards it.
        /// </summary>
        internal IEnumerable<IRptPayrollLiabilityByCategory> GetRFPayrollLiabilityByCategory(DateTime fromDate, DateTime toDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Only lines that IsLiabilityLine accepts are kept. Their ids then bound the
                // payment query below.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate).Where(l => IsLiabilityLine(l.LineType)).ToList();
                var lineIds = lines.Select(l => l.LineId).ToList();
                // Each liability payment detail is joined through its business event line to the
                // payment event, to get the date it was paid. The Contains on the line ids is sent
                // to the database.
                var payments = (from d in dataContext.GetTable<PFPayLiabilityDetails>()
                                join bel in dataContext.GetTable<PFBusinessEventLine>() on d.ParentBusinessEventLineId equals bel.RecordID
                                join paid in dataContext.GetTable<PFBusinessEvent>() on bel.ParentBusinessEventId equals paid.RecordID
                                where lineIds.Contains(d.EmployeePaymentEventLineId)
                                select new { d.EmployeePaymentEventLineId, paid.DateOccurred }).ToList();
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));
                var categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

                return lines.Select(l =>
                {
                    employees.TryGetValue(l.CardId, out var employee);
                    // The last payment date of the line is taken; Max over an empty nullable
                    // sequence gives null. For example, payments on the 3rd and the 17th give the
                    // 17th, and an unpaid line gives null.
                    var paidOn = payments.Where(p => p.EmployeePaymentEventLineId == l.LineId).Select(p => (DateTime?)p.DateOccurred).Max();
                    return new RptPayrollLiabilityByCategory
                    {
                        Id = l.LineId,
                        ParentId = l.EventId,
                        CardId = l.CardId,
                        EmpName = GetEmployeeName(employee),
                        PayrollCategory = new RptPayrollCategory(categories[l.CategoryId]),
                        PayPeriodStart = l.PayPeriodStart,
                        PayPeriodEnd = l.PayPeriodEnd,
                        Amount = l.Amount,
                        IsPaid = l.IsLiabilityPaid,
                        PayrollPaymentDate = paidOn
                    };
                })
                .OrderBy(r => r.PayrollCategory.CategoryDescription).ThenBy(r => r.EmpName)
                .Cast<IRptPayrollLiabilityByCategory>()
                .ToList();
            }
        }

        /// <summary>
        /// Each employee's entitlement hours: the balance at fromDate (carried over into the
        /// payroll year plus what pays accrued and took before fromDate), the hours accrued and
        /// taken up to toDate, and the balance then.
        /// </summary>
        internal IEnumerable<IRptEntitlementBalance> GetRptEntitlementBalanceSummaries(DateTime fromDate, DateTime toDate)
        {
            // The private overload returns the detail rows and also hands back the opening
            // balances, employees and categories it loaded. The summary therefore needs only one
            // data context.
            var details = GetRptEntitlementBalanceDetails(fromDate, toDate, out var openings, out var employees, out var categories);
            // The keys combine both sources, so an employee and entitlement with an opening
            // balance but no pay lines in the range still gets a row, with zero accrued and taken.
            var keys = details.Select(d => (d.EmployeeId, d.EntitlementId))
                .Concat(openings.Select(o => (o.EmployeeId, o.EntitlementId)))
                .Distinct()
                .ToList();
            var result = new List<RptEntitlementBalance>();
            foreach (var (employeeId, entitlementId) in keys)
            {
                var lines = details.Where(d => d.EmployeeId == employeeId && d.EntitlementId == entitlementId).ToList();
                // Several openings can share a key, such as the balance from pays and the year's
                // carry-over, so they are summed.
                var opening = openings.Where(o => o.EmployeeId == employeeId && o.EntitlementId == entitlementId).Sum(o => o.TotalHours);
                employees.TryGetValue(employeeId, out var employee);
                var accrued = lines.Sum(d => d.Accrued);
                var taken = lines.Sum(d => d.Taken);
                // The closing balance is opening plus accrued minus taken. For example, 40 + 6 -
                // 16 = 30 hours.
                result.Add(new RptEntitlementBalance
                {
                    EmployeeId = employeeId,
                    EmployeeName = GetEmployeeName(employee),
                    CardIdentifier = employee?.Card.CardIdentifier,
                    EntitlementId = entitlementId,
                    EntitlementDescription = categories.TryGetValue(entitlementId, out var category) ? category.Description : null,
                    OpeningBalance = opening,
                    Accrued = accrued,
                    Taken = taken,
                    ClosingBalance = opening + accrued - taken
                });
            }

            return result.OrderBy(b => b.EmployeeName).ThenBy(b => b.EntitlementDescription).Cast<IRptEntitlementBalance>().ToList();
        }

        /// <summary>
        /// The entitlement hours that each pay between the two dates accrued (entitlement lines) or
        /// took (hourly lines booked against an entitlement).
        /// </summary>
        internal IEnumerable<IRptEntitlementBalanceDetail> GetRptEntitlementBalanceDetails(DateTime fromDate, DateTime toDate)
        {
            // The discards drop the openings, employees and categories, which only the summary
            // uses.
            return GetRptEntitlementBalanceDetails(fromDate, toDate, out _, out _, out _).Cast<IRptEntitlementBalanceDetail>().ToList();
        }

        private List<RptEntitlementBalanceDetail> GetRptEntitlementBalanceDetails(DateTime fromDate, DateTime toDate, out IList<EntitlementBalanceDto> openings,
            out Dictionary<int, EmployeeInfo> employees, out Dictionary<int, PFPayrollCategory> categories)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Entitlement lines record hours accrued. Hourly wage lines count only when booked
                // against an entitlement, as hours taken. Every other line type is dropped.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate)
                    .Where(l => l.LineType == EmpPaymentEventEntitlementLine || (l.LineType == EmpPaymentEventHourlyWagesLine && l.EntitlementPayrollCategoryId.HasValue))
                    .ToList();
                // The openings come from GetOpeningBalanceForEntitlementsFromEvents for fromDate.
                // The carry-over rows found next are appended to the same list.
                openings = GetOpeningBalanceForEntitlementsFromEvents(dataContext, fromDate);
                // The carry-overs are those of the payroll year that contains fromDate. A range
                // spanning two payroll years only picks up the first year's carry-over.
                var payrollYear = DateUtility.GetPayrollYear(fromDate);
                var carryOvers = (from a in dataContext.GetTable<PFEmployeePayrollDetailsEntitlementAccrual>()
                                  join d in dataContext.GetTable<PFEmployeePayrollDetails>() on a.EmployeePayrollDetailsId equals d.RecordID
                                  where a.PayrollYear == payrollYear && a.CarryOver != 0
                                  select new { d.EmployeeId, a.EntitlementPayrollCategoryId, a.CarryOver }).ToList();
                foreach (var carryOver in carryOvers)
                {
                    // A carry-over is added as hours accrued, so it adds to the opening balance in
                    // the summary.
                    openings.Add(new EntitlementBalanceDto { EmployeeId = carryOver.EmployeeId, EntitlementId = carryOver.EntitlementPayrollCategoryId, HoursAccrued = carryOver.CarryOver });
                }

                // Employees with only an opening balance are loaded as well, so that the summary
                // can name them.
                employees = LoadEmployees(dataContext, lines.Select(l => l.CardId).Concat(openings.Select(o => o.EmployeeId)));
                categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);
                // C# lambdas cannot capture out parameters, so the dictionaries are copied into
                // locals that the projection below can use.
                var employeesFound = employees;
                var categoriesFound = categories;

                return lines.Select(l =>
                {
                    // An entitlement line is booked under its own category. An hourly line is
                    // booked under the entitlement it draws on; that value is always present for
                    // it, because of the filter above.
                    var entitlementId = l.LineType == EmpPaymentEventEntitlementLine ? l.CategoryId : l.EntitlementPayrollCategoryId.Value;
                    employeesFound.TryGetValue(l.CardId, out var employee);
                    return new RptEntitlementBalanceDetail
                    {
                        EmployeePaymentEventId = l.EventId,
                        EmployeeId = l.CardId,
                        EmployeeName = GetEmployeeName(employee),
                        CardIdentifier = employee?.Card.CardIdentifier,
                        EntitlementId = entitlementId,
                        EntitlementDescription = categoriesFound.TryGetValue(entitlementId, out var category) ? category.Description : null,
                        Date = l.DateOccurred,
                        ChequeNumber = l.ChequeNumber,
                        Accrued = l.LineType == EmpPaymentEventEntitlementLine ? l.Hours ?? 0 : 0,
                        Taken = l.LineType == EmpPaymentEventHourlyWagesLine ? l.Hours ?? 0 : 0
                    };
                }).ToList();
            }
        }

        /// <summary>
        /// Each employee's amount and hours of each payroll category between the two dates, in
        /// the period column picked by the flags (entitlements count hours only).
        /// </summary>
        private List<IRptRegisterDetail> GetRegisterDetail(DateTime fromDate, DateTime toDate, bool populatePeriod1, bool populatePeriod2, bool populatePeriod3, bool populatePeriod4)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The context stays open only for the loading. The grouping and sums are done in
                // memory on the materialised lines.
                var lines = LoadPaymentLines(dataContext, fromDate, toDate);
                var employees = LoadEmployees(dataContext, lines.Select(l => l.CardId));
                var categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

                // Lines are grouped by card and category, so each employee gets one row per
                // category for the whole range.
                return lines
                    .GroupBy(l => new { l.CardId, l.CategoryId })
                    .Select(g =>
                    {
                        employees.TryGetValue(g.Key.CardId, out var employee);
                        // This indexer throws if a line's category is missing from the table,
                        // which stops the whole report.
                        var category = categories[g.Key.CategoryId];
                        var detail = new RptRegisterDetail
                        {
                            Id = g.Key.CardId,
                            Employee = employee == null ? null : ToRptCardSummary(employee),
                            PayrollCategory = new RptPayrollCategory(category, category.CalculationBasis) { CategoryTypeDescription = GetPayrollTypeName(category.Type) },
                            IsEntitlement = category.Type == (int)PayrollCategoryType.Entitlements,
                            EmpPayDtlsId = employee?.Details?.RecordID ?? 0
                        };
                        // Amounts exclude entitlement lines while hours include every line. An
                        // entitlement category therefore shows hours with a zero amount.
                        SetPeriod(detail, g.Sum(l => l.LineType == EmpPaymentEventEntitlementLine ? 0 : l.Amount ?? 0), g.Sum(l => l.Hours ?? 0),
                            populatePeriod1, populatePeriod2, populatePeriod3, populatePeriod4);
                        return (IRptRegisterDetail)detail;
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The amount and hours of each payroll category between the two dates, all employees
        /// together, in the period column picked by the flags.
        /// </summary>
        private List<IRptRegisterDetail> GetPayrollCategorySummary(DateTime fromDate, DateTime toDate, bool populatePeriod1, bool populatePeriod2, bool populatePeriod3, bool populatePeriod4)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                var lines = LoadPaymentLines(dataContext, fromDate, toDate);
                var categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

                // Lines are grouped by category only, across all employees. The row's Id is then
                // the category id, not a card id.
                return lines
                    .GroupBy(l => l.CategoryId)
                    .Select(g =>
                    {
                        var category = categories[g.Key];
                        var detail = new RptRegisterDetail
                        {
                            Id = g.Key,
                            PayrollCategory = new RptPayrollCategory(category, category.CalculationBasis) { CategoryTypeDescription = GetPayrollTypeName(category.Type) },
                            IsEntitlement = category.Type == (int)PayrollCategoryType.Entitlements
                        };
                        SetPeriod(detail, g.Sum(l => l.LineType == EmpPaymentEventEntitlementLine ? 0 : l.Amount ?? 0), g.Sum(l => l.Hours ?? 0),
                            populatePeriod1, populatePeriod2, populatePeriod3, populatePeriod4);
                        return (IRptRegisterDetail)detail;
                    })
                    .OrderBy(d => d.PayrollCategory.CategoryTypeId).ThenBy(d => d.PayrollCategory.CategoryDescription)
                    .ToList();
            }
        }

        /// <summary>
        /// Each true flag gets the same totals. Several true flags fill several columns alike, and
        /// with no flag set, the period columns keep whatever values the detail already had.
        /// </summary>
        private static void SetPeriod(RptRegisterDetail detail, decimal amount, decimal hours, bool period1, bool period2, bool period3, bool period4)
        {
            if (period1)
            {
                detail.Period1Amount = amount;
                detail.Period1Hours = hours;
            }

            if (period2)
            {
                detail.Period2Amount = amount;
                detail.Period2Hours = hours;
            }

            if (period3)
            {
                detail.Period3Amount = amount;
                detail.Period3Hours = hours;
            }

            if (period4)
            {
                detail.Period4Amount = amount;
                detail.Period4Hours = hours;
            }
        }

        /// <summary>
        /// The journal lines of the pays between the two dates of the given cards: wages as debits,
        /// tax, deductions, expenses and superannuation as credits to their accounts.
        /// </summary>
        private static IEnumerable<RptPayrollCategoryTransactions> GetGroupedEmployeePaymentLines(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, IQueryable<PFCard> cards)
        {
            // The card ids are read into a list, so that the filter on the in-memory lines below
            // runs as a plain list lookup.
            var cardIds = cards.Select(c => c.RecordID).ToList();
            // Entitlement lines are excluded because they carry hours rather than amounts to post.
            var lines = LoadPaymentLines(context, fromDate, toDate).Where(l => cardIds.Contains(l.CardId) && l.LineType != EmpPaymentEventEntitlementLine).ToList();
            var employees = LoadEmployees(context, lines.Select(l => l.CardId));
            var accounts = LoadAccounts(context, lines.Select(l => l.AccountId).Concat(lines.Select(l => l.ExpenseAccountId)));
            var categories = context.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

            // Lines of one pay with the same category, line type, account and expense account
            // merge into a single transaction, with their amounts summed. The memo and the other
            // fields come from the first line of the group.
            return lines
                .GroupBy(l => new { l.EventId, l.CategoryId, l.LineType, l.AccountId, l.ExpenseAccountId })
                .Select(g =>
                {
                    var first = g.First();
                    employees.TryGetValue(first.CardId, out var employee);
                    return new RptPayrollCategoryTransactions
                    {
                        ParantEventId = first.EventId,
                        BusinessEventId = first.EventId,
                        Account = GetAccount(accounts, first.AccountId),
                        ExpenseAccount = GetAccount(accounts, first.ExpenseAccountId),
                        TaxFileNumber = employee?.Details?.TaxFileNumber,
                        IdNumber = first.ChequeNumber,
                        Date = first.DateOccurred,
                        Memo = first.Memo,
                        IsCredit = first.LineType != EmpPaymentEventSalaryWagesLine && first.LineType != EmpPaymentEventHourlyWagesLine,
                        Amount = g.Sum(l => l.Amount ?? 0),
                        Employee = employee == null ? null : ToRptCardSummary(employee),
                        CardIdentifier = employee?.Card.CardIdentifier,
                        Payee = GetEmployeeName(employee),
                        PayrollCategory = new RptPayrollCategory(categories[first.CategoryId]),
                        EventType = first.LineType,
                        JobList = new List<int>()
                    };
                })
                .ToList();
        }

        /// <summary>
        /// The payments between the two dates of the liabilities of the given cards' pays, as
        /// debits to the liability accounts.
        /// </summary>
        private static IEnumerable<RptPayrollCategoryTransactions> GetGroupedEmployeeLiabilityLines(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, IQueryable<PFCard> cards)
        {
            // The card query runs once here. The resulting list is then used inside the database
            // query's Contains.
            var cardIds = cards.Select(c => c.RecordID).ToList();
            var start = fromDate.StartOfDay();
            var end = toDate.StartOfNextDay();
            var rows = (from d in context.GetTable<PFPayLiabilityDetails>()
                        join bel in context.GetTable<PFBusinessEventLine>() on d.ParentBusinessEventLineId equals bel.RecordID
                        join paid in context.GetTable<PFBusinessEvent>() on bel.ParentBusinessEventId equals paid.RecordID
                        join line in context.GetTable<PFEmployeePaymentEventLine>() on d.EmployeePaymentEventLineId equals line.RecordID
                        join pay in context.GetTable<PFBusinessEvent>() on d.EmployeePaymentEventId equals pay.RecordID
                        where paid.DateOccurred >= start && paid.DateOccurred < end && pay.CardId != null && cardIds.Contains(pay.CardId.Value)
                        orderby paid.DateOccurred, paid.RecordID, d.RecordID
                        select new { d.Amount, PaidId = paid.RecordID, paid.Type, paid.DateOccurred, paid.Description, paid.Memo, CardId = pay.CardId.Value, line.PayrollCategoryId, line.AccountId }).ToList();
            var employees = LoadEmployees(context, rows.Select(r => r.CardId));
            var accounts = LoadAccounts(context, rows.Select(r => r.AccountId));
            var categories = context.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);

            // The details of one liability payment for the same card, category and account merge
            // into a single transaction, with their amounts summed.
            return rows
                .GroupBy(r => new { r.PaidId, r.CardId, r.PayrollCategoryId, r.AccountId })
                .Select(g =>
                {
                    var first = g.First();
                    employees.TryGetValue(first.CardId, out var employee);
                    return new RptPayrollCategoryTransactions
                    {
                        ParantEventId = first.PaidId,
                        BusinessEventId = first.PaidId,
                        Account = GetAccount(accounts, first.AccountId),
                        TaxFileNumber = employee?.Details?.TaxFileNumber,
                        IdNumber = first.Description,
                        Date = first.DateOccurred,
                        Memo = first.Memo,
                        IsCredit = false,
                        Amount = g.Sum(r => r.Amount),
                        Employee = employee == null ? null : ToRptCardSummary(employee),
                        CardIdentifier = employee?.Card.CardIdentifier,
                        Payee = GetEmployeeName(employee),
                        PayrollCategory = new RptPayrollCategory(categories[first.PayrollCategoryId]),
                        EventType = first.Type,
                        JobList = new List<int>()
                    };
                })
                .ToList();
        }

        private static Dictionary<int, PFAccount> LoadAccounts(IEFFlatPresentationContext context, IEnumerable<int?> accountIds)
        {
            // Null ids are dropped and duplicates removed before the single query, so each account
            // is loaded once.
            var ids = accountIds.Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            return context.GetTable<PFAccount>().Where(a => ids.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
        }

        private static RptAccountCustom GetAccount(Dictionary<int, PFAccount> accounts, int? accountId)
        {
            // This returns null when the id is null or the account was not among those loaded, so
            // callers can pass any line's account id.
            return accountId.HasValue && accounts.TryGetValue(accountId.Value, out var account)
                ? new RptAccountCustom { Id = account.RecordID, Identifier = account.Identifier, AccountName = account.AccountName }
                : null;
        }
    }
}
