/*
 * Builds pay slips from pay events and year-to-date totals by payroll category. A year-to-date
 * query picks the entity subtype for one line type and joins its lines to the employee's pay
 * events from the payroll year's start through the event day. It then totals them per category:
 * hours for entitlements, amounts otherwise. Pay slips load the pays of the given ids, their
 * employees, every payroll category and the bank allocations up front. For each pay they then load
 * the year's lines and keep that pay's lines whose category prints on a pay advice, adding each
 * line's rate and year-to-date total. A second pay slip form copies these slips and adds the
 * company's logo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Pay slips, and the year-to-date totals that pay slips and pay cheques print.
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// A line's amount and hours with its pay and payroll category, for year-to-date totals.
        /// </summary>
        private class YtdLine
        {
            /// <summary>
            /// Links the row to its pay event, so the year-to-date query can filter by card and
            /// date through the join.
            /// </summary>
            public int EmployeePaymentEventId { get; set; }
            public int PayrollCategoryId { get; set; }
            /// <summary>
            /// Null for entitlement rows, which carry hours only; a null is summed as zero.
            /// </summary>
            public decimal? Amount { get; set; }
            /// <summary>
            /// Filled only for entitlement and hourly wage lines.
            /// </summary>
            public decimal? Hours { get; set; }
        }

        /// <summary>
        /// The year-to-date totals of the card's lines of one line type, one a payroll category: the
        /// pays from the start of the payroll year of eventDate to the end of that day. Entitlement
        /// lines total hours, the others amounts. Each row carries its category's own Type and
        /// whether it prints on the pay advice; categoryType names the group of categories that the
        /// line type belongs to.
        /// </summary>
        private static IEnumerable<FrmLaserChequePayChequeLine> GetPayChequeYtd(IEFPresentationContext dataContext, int cardId, DateTime eventDate, PayrollCategoryType categoryType, EmployeePaymentEventLineType lineType)
        {
            // The start of the payroll year that contains eventDate.
            var yearStart = DateUtility.PayrollYearStartDate(DateUtility.GetPayrollYear(eventDate));
            // An exclusive upper bound at the next midnight, so pays at any time on eventDate
            // count and pays on the next day do not.
            var end = eventDate.StartOfNextDay();
            // Still an unexecuted query, so the join and filters below go to the database together
            // with it.
            var lines = GetYtdLines(dataContext, lineType);
            // ToList ends the database part, and grouping and summing run in memory. Null amounts
            // or hours count as zero: lines of 120, null and 80 in one category total 200. For the
            // entitlement line type, Hours is summed instead of Amount.
            var totals = (from l in lines
                          join e in dataContext.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>() on l.EmployeePaymentEventId equals e.RecordID
                          where e.CardId == cardId && e.DateOccurred >= yearStart && e.DateOccurred < end
                          select l).ToList()
                .GroupBy(l => l.PayrollCategoryId)
                .Select(g => new { PayrollCategoryId = g.Key, Total = lineType == EmployeePaymentEventLineType.Entitlements ? g.Sum(l => l.Hours ?? 0) : g.Sum(l => l.Amount ?? 0) })
                .ToList();
            // Categories are loaded in one query, and only for the ids that have totals.
            var categoryIds = totals.Select(t => t.PayrollCategoryId).ToList();
            var categories = dataContext.GetTable<PPayrollCategoryBase>().Where(c => categoryIds.Contains(c.RecordID)).ToList();

            // A category with no line in the range gives no row.
            return totals.Select(t =>
            {
                // First throws if a category row is missing for a total.
                var category = categories.First(c => c.RecordID == t.PayrollCategoryId);
                return new FrmLaserChequePayChequeLine
                {
                    PayrollCategoryId = t.PayrollCategoryId,
                    PayrollCategory = category.Description,
                    Type = category.Type,
                    YTDAmount = t.Total,
                    ShowOnPayAdvice = ShowOnPayAdvice(category)
                };
            }).ToList();
        }

        /// <summary>The lines of one line type, as year-to-date rows.</summary>
        private static IQueryable<YtdLine> GetYtdLines(IEFPresentationContext dataContext, EmployeePaymentEventLineType lineType)
        {
            // The switch picks the line subclass that belongs to each line type. A line type not
            // listed gives an empty sequence, so its totals come out empty.
            var lines = dataContext.GetTable<PEmployeePaymentEventLineBase>();
            switch (lineType)
            {
                case EmployeePaymentEventLineType.EarningsWages:
                    return lines.OfType<PEmployeePaymentEventLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.Taxes:
                    return lines.OfType<PEmployeePaymentEventTaxLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.Deductions:
                    return lines.OfType<PEmployeePaymentEventDeductionLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.Entitlements:
                    // Entitlement lines carry hours only, which is why their totals sum Hours.
                    return lines.OfType<PEmployeePaymentEventEntitlementLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Hours = l.Hours });
                case EmployeePaymentEventLineType.Expenses:
                    return lines.OfType<PEmployeePaymentEventExpenseLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.GroupEarningsHourly:
                    // Hourly wage lines fill both amount and hours.
                    return lines.OfType<PEmployeePaymentEventHourlyWagesLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount, Hours = l.Hours });
                case EmployeePaymentEventLineType.SuperannuationDeductionsBeforeTax:
                    return lines.OfType<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.SuperannuationDeductionsAfterTax:
                    return lines.OfType<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                case EmployeePaymentEventLineType.SuperannuationExpenses:
                    return lines.OfType<PEmployeePaymentEventSuperannuationExpenseLine>().Select(l => new YtdLine { EmployeePaymentEventId = l.EmployeePaymentEventId, PayrollCategoryId = l.PayrollCategoryId, Amount = l.Amount });
                default:
                    return Enumerable.Empty<YtdLine>().AsQueryable();
            }
        }

        /// <summary>
        /// A pay slip for each pay of the form ids: the company, the employee and the pay, the bank
        /// accounts it went to, and each line that prints on a pay advice with its year-to-date
        /// total.
        /// </summary>
        internal IEnumerable<IFrmPaySlipSummary> GetFrmPaySlipSummary(IFormFilterParameters parameters)
        {
            // ToList makes sure the slips are built once, here, rather than on each enumeration.
            return CreatePaySlips(parameters).Cast<IFrmPaySlipSummary>().ToList();
        }

        /// <summary>
        /// The pay slips of GetFrmPaySlipSummary with the company's default image as the brand
        /// logo.
        /// </summary>
        internal IEnumerable<IFrmPaySlipSummaryMYOBB> GetFrmPaySlipSummaryMYOBB(IFormFilterParameters parameters)
        {
            byte[] logo;
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The default image sorts first, since true comes before false in descending
                // order, and ties go to the lowest RecordID. The result is null when the company
                // has no images. This context closes before CreatePaySlips opens its own.
                logo = dataContext.GetTable<PFCompanyImages>().OrderByDescending(i => i.IsDefault).ThenBy(i => i.RecordID).Select(i => i.Image).FirstOrDefault();
            }

            // Every slip shares the same logo array; all other properties are copied one by one
            // from the base slip.
            return CreatePaySlips(parameters).Select(s => new FrmPaySlipSummaryMYOBB
            {
                Id = s.Id,
                CompanyName = s.CompanyName,
                ABN = s.ABN,
                Name = s.Name,
                ChequeNumber = s.ChequeNumber,
                PaymentDate = s.PaymentDate,
                AnnualSalary = s.AnnualSalary,
                PayPeriodStart = s.PayPeriodStart,
                PayPeriodEnd = s.PayPeriodEnd,
                GrossPay = s.GrossPay,
                NetPay = s.NetPay,
                HourlyRate = s.HourlyRate,
                SuperFund = s.SuperFund,
                ClassificationType = s.ClassificationType,
                PaySlipLines = s.PaySlipLines,
                EmployeeId = s.EmployeeId,
                ABNBranch = s.ABNBranch,
                ACN = s.ACN,
                FirstAccountAmount = s.FirstAccountAmount,
                FirstAccountName = s.FirstAccountName,
                FirstAccountNumber = s.FirstAccountNumber,
                FirstAccountBSBNumber = s.FirstAccountBSBNumber,
                SecondAccountAmount = s.SecondAccountAmount,
                SecondAccountName = s.SecondAccountName,
                SecondAccountNumber = s.SecondAccountNumber,
                SecondAccountBSBNumber = s.SecondAccountBSBNumber,
                ThirdAccountAmount = s.ThirdAccountAmount,
                ThirdAccountName = s.ThirdAccountName,
                ThirdAccountNumber = s.ThirdAccountNumber,
                ThirdAccountBSBNumber = s.ThirdAccountBSBNumber,
                NotesFromCard = s.NotesFromCard,
                PaymentMethod = s.PaymentMethod,
                SalesTaxNumber = s.SalesTaxNumber,
                StatementText = s.StatementText,
                Category = s.Category,
                Frequency = s.Frequency,
                Memo = s.Memo,
                Payee = s.Payee,
                EmployeeMemberNumber = s.EmployeeMemberNumber,
                EmployerMemberNumber = s.EmployerMemberNumber,
                Uid = s.Uid,
                StpEmploymentBasis = s.StpEmploymentBasis,
                EmploymentStatus = s.EmploymentStatus,
                BrandLogo = logo
            }).Cast<IFrmPaySlipSummaryMYOBB>().ToList();
        }

        /// <summary>
        /// Builds one slip per employee pay event among the form ids, in the ids' order. Ids of
        /// other business event types, or of no event at all, give no slip, and an id given twice
        /// gives one slip.
        /// </summary>
        private List<FrmPaySlipSummary> CreatePaySlips(IFormFilterParameters parameters)
        {
            var company = CompanyFile.Company;
            var result = new List<FrmPaySlipSummary>();
            using (var dataContext = CreateEFFlatDataContext())
            {
                var ids = parameters.FormIds.ToList();
                // The Type filter keeps other business events out even when their id is in the
                // list.
                var pays = dataContext.GetTable<PFBusinessEvent>()
                    .Where(e => ids.Contains(e.RecordID) && e.Type == EMPLOYEE_PAYMENT_EVENT)
                    .ToList();
                // A pay without a card is looked up, and later reported, under card id 0.
                var employees = LoadEmployees(dataContext, pays.Select(p => p.CardId ?? 0));
                // All payroll categories are loaded and keyed by id. The lookup in PaySlipLines
                // throws if a line's category is missing.
                var categories = dataContext.GetTable<PFPayrollCategory>().ToDictionary(c => c.RecordID);
                // The allocations of all the pays come in one query, projected to just the amount
                // and banking fields the slip prints.
                var allocations = dataContext.GetTable<PFEmployeePaymentEventAllocation>()
                    .Where(a => ids.Contains(a.EmployeePaymentEventId))
                    .Select(a => new { a.EmployeePaymentEventId, a.AllocationIndex, a.CalculatedAmount, a.BankingDetails.AccountName, a.BankingDetails.AccountNumber, a.BankingDetails.BankNumber })
                    .ToList();

                // Sorted in memory by each pay's first position in the form ids.
                foreach (var pay in pays.OrderBy(p => ids.IndexOf(p.RecordID)))
                {
                    // If the employee is not found, employee and details stay null. The name then
                    // becomes empty, salary and rate become 0, and fund and classification become
                    // null.
                    employees.TryGetValue(pay.CardId ?? 0, out var employee);
                    var details = employee?.Details;
                    // One load per pay, covering the payroll year up to the pay date. Both the
                    // pay's own lines and the year-to-date totals come from it.
                    var yearLines = LoadPaymentLines(dataContext, DateUtility.PayrollYearStartDate(DateUtility.GetPayrollYear(pay.DateOccurred)), pay.DateOccurred, pay.CardId ?? 0);
                    // GrossPay sums the amounts of this pay's salary and hourly wage lines. NetPay
                    // is instead the pay's cached amount, or 0 when that is null.
                    var payLines = yearLines.Where(l => l.EventId == pay.RecordID).ToList();
                    // Allocation indexes 1, 2 and 3 fill the three account slots. A missing index
                    // leaves its slot null, and a higher index is not printed.
                    var first = allocations.FirstOrDefault(a => a.EmployeePaymentEventId == pay.RecordID && a.AllocationIndex == 1);
                    var second = allocations.FirstOrDefault(a => a.EmployeePaymentEventId == pay.RecordID && a.AllocationIndex == 2);
                    var third = allocations.FirstOrDefault(a => a.EmployeePaymentEventId == pay.RecordID && a.AllocationIndex == 3);

                    // Missing period dates fall back to the payment date. Only lines whose
                    // category prints on a pay advice become slip lines. Rate is amount over hours
                    // rounded to six places, and null when hours are zero or absent or the amount
                    // is null: 1520 over 38 hours gives 40. The year-to-date figure sums the
                    // year's lines with the same category and line type, hours for entitlement
                    // lines and amounts otherwise, nulls as zero, so it includes this pay.
                    result.Add(new FrmPaySlipSummary
                    {
                        Id = pay.RecordID,
                        CompanyName = company.CompanyName,
                        ABN = company.ABN,
                        ABNBranch = company.ABNBranch,
                        ACN = company.ACN,
                        SalesTaxNumber = company.SalesTaxNO,
                        Name = employee == null ? string.Empty : GetCardNameFirstLast(employee.Card),
                        ChequeNumber = pay.Description,
                        PaymentDate = pay.DateOccurred,
                        AnnualSalary = details?.AnnualSalary ?? 0,
                        HourlyRate = details?.HourlyRate ?? 0,
                        PayPeriodStart = pay.PayPeriodStart ?? pay.DateOccurred,
                        PayPeriodEnd = pay.PayPeriodEnd ?? pay.DateOccurred,
                        GrossPay = payLines.Where(l => l.LineType == EmpPaymentEventSalaryWagesLine || l.LineType == EmpPaymentEventHourlyWagesLine).Sum(l => l.Amount ?? 0),
                        NetPay = pay.CachedAmount ?? 0,
                        SuperFund = details?.SuperannuationFund?.Description,
                        EmployerMemberNumber = details?.SuperannuationFund?.EmployerMembershipNumber,
                        EmployeeMemberNumber = details?.SuperannuationFundMembershipNumber,
                        ClassificationType = details?.EmploymentClassification?.Description,
                        Frequency = details == null ? null : GetPayFrequencyText(details.PayFrequency),
                        StpEmploymentBasis = (StpEmploymentBasis?)details?.StpEmploymentBasis,
                        EmploymentStatus = (EmploymentStatus)(details?.EmploymentStatus ?? 0),
                        EmployeeId = pay.CardId ?? 0,
                        NotesFromCard = employee?.Card.Notes,
                        PaymentMethod = pay.EmployeePaymentMethod?.ToString(),
                        StatementText = pay.Text01,
                        Memo = pay.Memo,
                        Payee = pay.Address,
                        Uid = pay.UID,
                        FirstAccountAmount = first?.CalculatedAmount,
                        FirstAccountName = first?.AccountName,
                        FirstAccountNumber = first?.AccountNumber,
                        FirstAccountBSBNumber = first?.BankNumber,
                        SecondAccountAmount = second?.CalculatedAmount,
                        SecondAccountName = second?.AccountName,
                        SecondAccountNumber = second?.AccountNumber,
                        SecondAccountBSBNumber = second?.BankNumber,
                        ThirdAccountAmount = third?.CalculatedAmount,
                        ThirdAccountName = third?.AccountName,
                        ThirdAccountNumber = third?.AccountNumber,
                        ThirdAccountBSBNumber = third?.BankNumber,
                        PaySlipLines = payLines
                            .Where(l => ShowOnPayAdvice(categories[l.CategoryId]))
                            .Select(l => new FrmPaySlipLines(l.LineId, l.CategoryDescription, l.Hours,
                                l.Hours.GetValueOrDefault() != 0 && l.Amount.HasValue ? Math.Round(l.Amount.Value / l.Hours.Value, 6) : (decimal?)null,
                                l.Amount,
                                yearLines.Where(y => y.CategoryId == l.CategoryId && y.LineType == l.LineType).Sum(y => (l.LineType == EmpPaymentEventEntitlementLine ? y.Hours : y.Amount) ?? 0),
                                l.CategoryType, l.CategoryId))
                            .ToList()
                    });
                }
            }

            return result;
        }
    }
}
