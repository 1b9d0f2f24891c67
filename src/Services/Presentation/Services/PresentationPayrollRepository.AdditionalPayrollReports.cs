/*
 * Builds payroll report rows for this repository. Two static helpers rank pay-event categories for
 * ordering and pick which categories show as positive amounts. The super accrual and employee
 * super advice summaries each take a detail list, group it, copy descriptive fields from each
 * group's first row and sum Amount into a new row. Category transactions read grouped payment and
 * liability lines from one flat data context and then number every row, and any extra expense row,
 * in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.Domain;
using VALNEVIK.Huxley.IAPI.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Checks run top to bottom and the first match wins; anything unmatched returns 0. A
        /// Payment with a null wage type, or a wage type other than UnitsOfWork or Time, also falls
        /// through to 0. Commission and Director share the Commission order, so they sort together.
        /// </summary>
        private static int GetPayrollTypeOrder(int payEventLineCategoryTypeId, int? wageType)
        {
            var payrollPayOrder = 0;
            if (payEventLineCategoryTypeId == (int) PayrollCategoryType.Payment && wageType.HasValue &&
                wageType.Value == (int) PayComponentWageType.UnitsOfWork)
                payrollPayOrder = (int) PayrollTypeOrder.Units;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.Payment && wageType.HasValue &&
                     wageType.Value == (int) PayComponentWageType.Time)
                payrollPayOrder = (int) PayrollTypeOrder.Earnings;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.Bonus)
                payrollPayOrder = (int) PayrollTypeOrder.Allowances;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.Commission)
                payrollPayOrder = (int) PayrollTypeOrder.Commission;

            else if (payEventLineCategoryTypeId == (int)  PayrollCategoryType.Director)
                payrollPayOrder = (int) PayrollTypeOrder.Commission;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.LumpSumTermination)
                payrollPayOrder = (int) PayrollTypeOrder.Termination;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.DirectorsFees)
                payrollPayOrder = (int) PayrollTypeOrder.Directors;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.Reimbursement)
                payrollPayOrder = (int) PayrollTypeOrder.Reimbursements;

            else if (payEventLineCategoryTypeId == (int) PayrollCategoryType.SuperContribution)
                payrollPayOrder = (int) PayrollTypeOrder.SuperContributions;

            return payrollPayOrder;
        }

        /// <summary>
        /// Only Payment, DirectorsFees, Reimbursement and SuperContribution return true. Every
        /// other category, such as Bonus, Commission or LumpSumTermination, returns false.
        /// </summary>
        private static bool DisplayPositiveAmount(PayrollCategoryType payrollCategoryType)
        {
            return payrollCategoryType == PayrollCategoryType.Payment ||
                   payrollCategoryType == PayrollCategoryType.DirectorsFees ||
                   (payrollCategoryType == PayrollCategoryType.Reimbursement) ||
                   (payrollCategoryType == PayrollCategoryType.SuperContribution);
        }

        #region Additional Payroll Reports

        public IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundSummary(DateTime fromDate,
            DateTime toDate)
        {
            var superAccrualList = GetRFSuperannuationAccrualByFundDetail(fromDate, toDate);
            // One row results per fund, employee and payroll category. The id, payment id, name
            // and period dates come from the first detail row of the group, and the amount is the
            // group total. For example, rows of 100 and 50 for the same key become one row of 150
            // carrying the first row's period dates. The ToList materialises the groups before the
            // projections run.
            var resultsList = superAccrualList.GroupBy(a => new {a.FundDetails.Id, a.EmployeeId, a.PayrollCategoryId})
                .ToList()
                .Select(gr => new {line = gr.First(), gr})
                .Select(a => new {a, sum = a.gr.Sum(cat => cat.Amount)})
                .Select(
                    a =>
                        new RptSuperannuationAccrualByFund(a.a.line.Id, a.a.line.EmployeePaymentId, a.a.line.EmployeeId,
                            a.a.line.EmployeeName, a.a.line.SuperannuationFundMembershipNumber,
                            a.a.line.PayrollCategoryId,
                            a.a.line.PayrollCategoryTypeDescription, a.a.line.PayrollCategoryDescription, a.sum,
                            a.a.line.PayPeriodStart, a.a.line.PayPeriodEnd, a.a.line.FundDetails)
                );

            return resultsList.ToList();
        }

        public IEnumerable<IRptEmployeeSuperannuationAdviceSummary> GetRptEmployeeSuperanuationAdviceSummary(
            DateTime fromDate, DateTime toDate)
        {
            var superAdviceList = GetRFSuperannuationEmployeeAdviceDetail(fromDate, toDate);
            // The grouping key is employee name plus category description, not an id. Rows for
            // different employee ids that share a name and description fall into one group and are
            // reported under the first row's EmployeeId and card details, with all their amounts
            // summed.
            var resultsList = superAdviceList.GroupBy(a => new {a.EmployeeName, a.PayrollCategoryDescription})
                .ToList()
                .Select(gr => new {line = gr.First(), gr})
                .Select(a => new {a, sum = a.gr.Sum(cat => cat.Amount)})
                .Select(
                    a =>
                        new RptEmployeeSuperannuationAdviceSummary(a.a.line.EmployeeId,
                            new RptEmployeeSuperDetails(a.a.line.EmployeeName, a.a.line.CardIdentifier,
                                a.a.line.SuperannuationFundName,
                                a.a.line.SuperannuationFundMembershipNumber),
                            new RptEmployeeSuperContribution(((IEntity) a.a.line).Id,
                                a.a.line.PayrollCategoryId,
                                a.a.line.CategoryType,
                                a.a.line.ContributionBasis,
                                a.a.line.PayrollCategoryDescription, a.sum))
                );
            return resultsList.ToList();
        }

        public IEnumerable<IRptPayrollCategoryTransactions> GetPayrollCategoryTransactions(DateTime fromDate,
            DateTime toDate)
        {
            // The context is disposed when the using block ends. The ToList at the return forces
            // the lazy AssignUniqueId iterator to run, and pull the line sequences, while the
            // context is still open.
            using (var context = CreateEFFlatDataContext())
            {
                // The card filter is passed unevaluated to both line builders, so payment and
                // liability lines are limited to cards of type EMPLOYEE_PAYMENT_EVENT.
                var secCard = (from card in context.GetTable<PFCard>()
                    where card.CardType == EMPLOYEE_PAYMENT_EVENT
                    select card);

                var paymentLines = GetGroupedEmployeePaymentLines(context, fromDate, toDate, secCard);
                var liabilityLines = GetGroupedEmployeeLiabilityLines(context, fromDate, toDate, secCard);
                return AssignUniqueId(paymentLines, liabilityLines).ToList();
            }
        }

        /// <summary>
        /// Ids start at 1 and follow yield order: each payment line, then its additional expense
        /// line if there is one, then all liability lines. For example, two payment lines where
        /// only the first has an expense line get ids 1, 2 (expense) and 3, and liabilities
        /// continue from 4. Ids are written onto the passed objects only as the caller enumerates.
        /// </summary>
        private static IEnumerable<IRptPayrollCategoryTransactions> AssignUniqueId(
            IEnumerable<RptPayrollCategoryTransactions> paymentLines,
            IEnumerable<RptPayrollCategoryTransactions> liabilityLines)
        {
            var index = 1;
            foreach (var payrollCategory in paymentLines)
            {
                payrollCategory.Id = index++;
                // The expense line is fetched before the payment line is yielded, but it gets its
                // id only after the payment line has taken the current index.
                var categoryTransaction = GetAdditionalExpenseLines(payrollCategory);
                yield return payrollCategory;

                if (categoryTransaction != null)
                {
                    categoryTransaction.Id = index++;
                    yield return categoryTransaction;
                }
            }
            foreach (var payrollCategory in liabilityLines)
            {
                payrollCategory.Id = index++;
                yield return payrollCategory;
            }
        }

        #endregion
    }
}
