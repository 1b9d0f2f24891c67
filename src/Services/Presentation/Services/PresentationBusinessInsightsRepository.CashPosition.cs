/*
 * Builds a one-month cash forecast from account balances, customer and supplier balances,
 * recurring schedules and payroll. GetCashPosition(context) reads bank and credit card balances,
 * and the larger GetCashPosition overload turns them into an opening position when the caller
 * passes none. GetRecurringData steps each schedule forward through its due dates and sums the
 * amounts falling in the month. GeneratePayroll and GetEmpPayList expand each employee into a list
 * of pay dates, whose result is passed back in as the payroll argument. Each month is the window
 * [fromDate + n months, fromDate + n + 1 months).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Report.API.Entities;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Helper;

using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Report.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.BusinessLayer;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// Returns a deferred query over accounts, so each enumeration queries the context again;
        /// the caller materialises it once with ToList.
        /// </summary>
        private static IEnumerable<IBusinessInsightsCashPositionSummary> GetCashPosition(IEFPresentationContext context)
        {
            // A hidden account is still included while its current balance is nonzero, so money
            // held in it is not dropped from the position.
            return from account in context.GetTable<PAccount>()
                where (account.IsVisible || (account.AccountBalance.CurrentBalance != 0))
                && ((account.AcctType == 1 && account.SubAcctType == 1) || (account.AcctType == 2 && account.SubAcctType == 6))
                select new BusinessInsightsCashPositionSummary
                {
                    AccountDescription = account.AccountName,
                    Balance = account.AccountBalance.CurrentBalance,
                    SubType = (SubAccountType)(account.SubAcctType)
                };
        }

        /// <summary>
        /// Sums TemplateAmount over every occurrence of the given template type whose due date
        /// falls in [startDate, endDate).
        /// </summary>
        private static decimal GetRecurringData(IEnumerable<IScheduleList> recurringList, TemplateType type, DateTime startDate, DateTime endDate)
        {
            IEnumerable<IScheduleList> typeData = recurringList.Where(s => s.TemplateType == type);
            List<IScheduleList> expiredData = new List<IScheduleList>();
            
            foreach (IScheduleList item in typeData)
            {
                var dataItem = item as ScheduleList;
                // Items that are not a ScheduleList cannot be cloned and rescheduled here, so they
                // are skipped and add nothing.
                if (dataItem == null)
                {
                    continue;
                }
                // Each pass records the current occurrence, then continues from a rescheduled
                // clone; the loop ends only once the schedule expires or its next due date reaches
                // endDate.
                while (!dataItem.IsExpired && dataItem.NextDue < endDate)
                {
                    expiredData.Add(dataItem);
                    var clone = (ScheduleList)dataItem.Clone();
                    clone.Reschedule(clone);
                    dataItem = clone;
                }
            }

            // For example, with a window of 1 Mar to 1 Apr and an item first due 15 Jan that moves
            // a month per reschedule, the loop records 15 Jan, 15 Feb and 15 Mar. Only the 15 Mar
            // amount is summed.
            return expiredData.Where(s => s.NextDue >= startDate && s.NextDue < endDate).Sum(s => s.TemplateAmount);
        }
        
        /// <summary>
        /// Returns a single-item list for the month numMonthsInAdvance after fromDate; MonthID
        /// stores that offset.
        /// </summary>
        private static IEnumerable<BusinessInsightsCashPositionEstimateDetailSummary> GetCashPosition(IEFPresentationContext context, int numMonthsInAdvance, decimal? openingCashPosition, bool isPayrollApplicable, 
            IEnumerable<IBusinessInsightsSuppliersOwedSummary> suppliersOwed, IEnumerable<IBusinessInsightsCustomersOwingSummary> customersOwing,
            IEnumerable<IScheduleList> recurringIncomeList, IEnumerable<IScheduleList> recurringExpenditureList, IEnumerable<IRptEmployeePayrollDetailsLine> payroll, DateTime fromDate)
        {
            List<BusinessInsightsCashPositionEstimateDetailSummary> ret = new List<BusinessInsightsCashPositionEstimateDetailSummary>();
            
            BusinessInsightsCashPositionEstimateDetailSummary item = new BusinessInsightsCashPositionEstimateDetailSummary();

            // A null opening position is computed from current balances. A supplied value is used
            // as is, which lets a caller chain months.
            if (openingCashPosition == null)
            {
                var cashPosition = GetCashPosition(context).ToList();
                decimal cash = cashPosition.Where(s => s.SubType == SubAccountType.BankAccount).Sum(s => s.Balance);
                decimal overdraft = cashPosition.Where(s => s.SubType == SubAccountType.CreditCard).Sum(s => s.Balance);

                // Credit card balances are subtracted from bank balances as they are stored, with
                // no change of sign.
                openingCashPosition = cash - overdraft;
            }

            item.OpeningCashPosition = (decimal)openingCashPosition;
            
            // Month 0 takes every balance due before the end of the first month, so overdue
            // amounts land there. Later months take only balances due within their own window.
            item.OutstandingInvoicesDue = numMonthsInAdvance == 0
                ? customersOwing.Where(s => s.DueDate < fromDate.AddMonths(numMonthsInAdvance + 1)).Sum(s => s.Balance)
                : customersOwing.Where(s => s.DueDate >= fromDate.AddMonths(numMonthsInAdvance) && s.DueDate < fromDate.AddMonths(numMonthsInAdvance + 1)).Sum(s => s.Balance);
            item.OutstandingBillsDue = numMonthsInAdvance == 0
                ? suppliersOwed.Where(s => s.DueDate < fromDate.AddMonths(numMonthsInAdvance + 1)).Sum(s => s.Balance)
                : suppliersOwed.Where(s => s.DueDate >= fromDate.AddMonths(numMonthsInAdvance) && s.DueDate < fromDate.AddMonths(numMonthsInAdvance + 1)).Sum(s => s.Balance);

            // The Recurring totals start at the new item's default value and gather four template
            // types each, all over the same month window.
            item.RecurringIncome += GetRecurringData(recurringIncomeList, TemplateType.CreditNote, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringIncome += GetRecurringData(recurringIncomeList, TemplateType.Invoice, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringIncome += GetRecurringData(recurringIncomeList, TemplateType.ReceiveMoney, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringIncome += GetRecurringData(recurringIncomeList, TemplateType.General, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            
            item.RecurringExpenses += GetRecurringData(recurringExpenditureList, TemplateType.CreditCardPurchase, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringExpenses += GetRecurringData(recurringExpenditureList, TemplateType.Bill, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringExpenses += GetRecurringData(recurringExpenditureList, TemplateType.CreditCardCredit, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));
            item.RecurringExpenses += GetRecurringData(recurringExpenditureList, TemplateType.SpendMoney, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1));

            item.MonthID = numMonthsInAdvance;
            // CalculatePayroll receives the same window; when payroll does not apply, the month's
            // payroll is zero.
            item.Payroll = isPayrollApplicable
                ? CalculatePayroll(context, payroll, fromDate.AddMonths(numMonthsInAdvance), fromDate.AddMonths(numMonthsInAdvance + 1))
                : decimal.Zero;
            
            ret.Add(item);
            return ret;
        }
        /// <summary>
        /// Builds one pay line per employee, first due on fromDate, then expands each line into its
        /// pay dates up to toDate.
        /// </summary>
        private static IEnumerable<IRptEmployeePayrollDetailsLine> GeneratePayroll(IEFPresentationContext context, DateTime fromDate, DateTime toDate)
        {
            // AsEnumerable moves the rest of the query into memory, after each employee's lines
            // are loaded with ToList.
            return (from emp in context.GetTable<PEmployeePayrollDetails>().Select(e => new { e.EmployeeId, e.PayFrequency, e.EmployeeTerminationDetails, e.Card, EmployeePayrollDetailsLine = e.EmployeePayrollDetailsLine.ToList() }).AsEnumerable()
                    from lastPayAmount in emp.EmployeePayrollDetailsLine.Where(x => x.Type == (byte)EmployeePayrollLineType.Income).GroupBy(x => 1, x => x.Amount, (x, y) => y.Sum()).DefaultIfEmpty()
                    where ((emp.EmployeeTerminationDetails == null || toDate < emp.EmployeeTerminationDetails.TerminationDate)
                    && (emp.Card.IsVisible || (emp.Card.IsVisible == false && emp.EmployeeTerminationDetails != null)))
                    select new RptEmployeePayrollDetailsLine()
                    {
                        DateNextDue = fromDate,
                        LastPayAmount = lastPayAmount,
                        PayFrequency = emp.PayFrequency,
                        EmployeeCardId = emp.EmployeeId,
                    }).ToList().SelectMany(paydetail => GetEmpPayList(paydetail, toDate));
        }
        
        /// <summary>
        /// The list begins with paydetail itself, due on its DateNextDue, and adds one clone for
        /// each later pay date.
        /// </summary>
        private static List<IRptEmployeePayrollDetailsLine> GetEmpPayList(RptEmployeePayrollDetailsLine paydetail, DateTime toDate)
        {
            List<IRptEmployeePayrollDetailsLine> list = new List<IRptEmployeePayrollDetailsLine>
            {
                paydetail
            };
            // For example, with weekly pay, a first due date of 1 Jan and a toDate of 15 Jan, the
            // clones are last paid 1 Jan (next due 8 Jan) and last paid 8 Jan (next due 15 Jan).
            // That makes three entries.
            while (paydetail.DateNextDue < toDate)
            {
                RptEmployeePayrollDetailsLine clone = (RptEmployeePayrollDetailsLine)paydetail.Clone();
                // Each clone records the previous due date as its LastPayDate, so the last clone
                // can have a next due date on or after toDate.
                clone.LastPayDate = paydetail.DateNextDue;
                clone.DateNextDue = RepositoryHelper.GetNextPayDate(paydetail.PayFrequency, (DateTime)clone.LastPayDate);
                paydetail = clone;
                list.Add(clone);
            }
            return list;
        }
    }
}
