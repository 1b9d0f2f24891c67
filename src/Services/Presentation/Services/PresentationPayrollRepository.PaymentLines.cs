using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// What the payroll reports read: the lines of the employee payments of a period and the
    /// employees they were paid to.
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// A line of an employee payment with its payment and payroll category.
        /// </summary>
        private class PaymentLine
        {
            public int LineId { get; set; }
            public int LineType { get; set; }
            public decimal? Amount { get; set; }
            public decimal? Hours { get; set; }
            public string Notes { get; set; }
            public bool? IsLiabilityPaid { get; set; }
            public int? AccountId { get; set; }
            public int? ExpenseAccountId { get; set; }
            public int? EntitlementPayrollCategoryId { get; set; }
            public int EventId { get; set; }
            public int CardId { get; set; }
            public DateTime DateOccurred { get; set; }
            public string ChequeNumber { get; set; }
            public string Memo { get; set; }
            public DateTime? PayPeriodStart { get; set; }
            public DateTime? PayPeriodEnd { get; set; }
            public decimal? EventAmount { get; set; }
            public int? EventAccountId { get; set; }
            public int CategoryId { get; set; }
            public int CategoryType { get; set; }
            public string CategoryDescription { get; set; }
            public int? WageType { get; set; }
            public int? ContributionBasis { get; set; }
            public int? CalculationBasis { get; set; }
            public Guid? CategoryUid { get; set; }
            public bool? PrintOnPayAdvice { get; set; }
        }

        /// <summary>
        /// An employee card with its payroll details.
        /// </summary>
        private class EmployeeInfo
        {
            public PFCard Card { get; set; }
            public PFEmployeePayrollDetails Details { get; set; }
            public string Identifier { get; set; }

            public string FirstName => Card.IsIndividual ? Card.Name2 : null;
            public string LastName => Card.IsIndividual ? Card.Name : Card.CompanyName;
        }

        /// <summary>
        /// The lines of the employee payments dated from the start of fromDate to the end of
        /// toDate (of one card when cardId is given), in the order of the payments and lines.
        /// </summary>
        private static List<PaymentLine> LoadPaymentLines(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, int? cardId = null)
        {
            var start = fromDate.StartOfDay();
            var end = toDate.StartOfNextDay();
            return (from line in dataContext.GetTable<PFEmployeePaymentEventLine>()
                    join e in dataContext.GetTable<PFBusinessEvent>() on line.EmployeePaymentEventId equals e.RecordID
                    join pc in dataContext.GetTable<PFPayrollCategory>() on line.PayrollCategoryId equals pc.RecordID
                    where e.Type == EMPLOYEE_PAYMENT_EVENT && e.DateOccurred >= start && e.DateOccurred < end
                          && (cardId == null || e.CardId == cardId)
                    orderby e.DateOccurred, e.RecordID, line.RecordID
                    select new PaymentLine
                    {
                        LineId = line.RecordID,
                        LineType = line.Type,
                        Amount = line.Amount,
                        Hours = line.Hours,
                        Notes = line.Notes,
                        IsLiabilityPaid = line.IsLiabilityPaid,
                        AccountId = line.AccountId,
                        ExpenseAccountId = line.ExpenseAccountId,
                        EntitlementPayrollCategoryId = line.EntitlementPayrollCategoryId,
                        EventId = e.RecordID,
                        CardId = e.CardId ?? 0,
                        DateOccurred = e.DateOccurred,
                        ChequeNumber = e.Description,
                        Memo = e.Memo,
                        PayPeriodStart = e.PayPeriodStart,
                        PayPeriodEnd = e.PayPeriodEnd,
                        EventAmount = e.CachedAmount,
                        EventAccountId = e.AccountId,
                        CategoryId = pc.RecordID,
                        CategoryType = pc.Type,
                        CategoryDescription = pc.Description,
                        WageType = pc.WageType,
                        ContributionBasis = pc.ContributionBasis,
                        CalculationBasis = pc.CalculationBasis,
                        CategoryUid = pc.UID,
                        PrintOnPayAdvice = pc.PrintOnPayAdvice
                    }).ToList();
        }

        /// <summary>
        /// The given cards with their tags, custom lists and fields, addresses and payroll
        /// details, by card id; a card without payroll details has null Details.
        /// </summary>
        private static Dictionary<int, EmployeeInfo> LoadEmployees(IEFFlatPresentationContext dataContext, IEnumerable<int> cardIds)
        {
            var ids = cardIds.Distinct().ToList();
            var cards = dataContext.GetTable<PFCard>()
                .Include(c => c.CardTagMapping).ThenInclude(t => t.Tag)
                .Include(c => c.CardCustomListValue).ThenInclude(v => v.CustomListValue).ThenInclude(v => v.CustomList)
                .Include(c => c.CardCustomFieldValue)
                .Include(c => c.CardAddress).ThenInclude(a => a.Address)
                .Where(c => ids.Contains(c.RecordID))
                .ToList();
            var details = dataContext.GetTable<PFEmployeePayrollDetails>()
                .Include(d => d.SuperannuationFund)
                .Include(d => d.EmploymentClassification)
                .Where(d => ids.Contains(d.EmployeeId))
                .ToList();
            return cards.ToDictionary(
                c => c.RecordID,
                c => new EmployeeInfo
                {
                    Card = c,
                    Details = details.FirstOrDefault(d => d.EmployeeId == c.RecordID),
                    Identifier = GetIdentifierStringByPFCard(c)
                });
        }

        /// <summary>
        /// The employee as the reports show a card, with its tags, custom lists and custom fields.
        /// </summary>
        private static RptCardSummary ToRptCardSummary(EmployeeInfo employee)
        {
            var card = employee.Card;
            return new RptCardSummary
            {
                Id = card.RecordID,
                CardIdentifier = card.CardIdentifier,
                IsIndividual = card.IsIndividual,
                Name = card.Name,
                Name2 = card.Name2,
                CompanyName = card.CompanyName,
                Identifier = employee.Identifier,
                CustomList1 = card.GetCardCustomListValue(0, string.Empty),
                CustomList2 = card.GetCardCustomListValue(1, string.Empty),
                CustomList3 = card.GetCardCustomListValue(2, string.Empty),
                CustomField1 = card.GetCardCustomFieldValue(0, string.Empty),
                CustomField2 = card.GetCardCustomFieldValue(1, string.Empty),
                CustomField3 = card.GetCardCustomFieldValue(2, string.Empty),
                IsVisible = card.IsVisible,
                Status = card.IsVisible,
                TaxFileNumber = employee.Details?.TaxFileNumber
            };
        }

        /// <summary>The employee's name as "Last, First" (a company's name as it is).</summary>
        private static string GetEmployeeName(EmployeeInfo employee)
        {
            return employee == null ? string.Empty : GetFormattedCardName(employee.Card, true);
        }

        /// <summary>
        /// True for the superannuation line types: deductions before and after tax and employer
        /// expenses.
        /// </summary>
        private static bool IsSuperannuationLine(int lineType)
        {
            return lineType == EmpPaymentEventSuperBeforeTaxLine || lineType == EmpPaymentEventSuperAfterTaxLine || lineType == EmpPaymentEventSuperExpenseLine;
        }

        /// <summary>
        /// True for the line types that leave a payroll liability to pay: tax, deductions,
        /// employer expenses and superannuation.
        /// </summary>
        private static bool IsLiabilityLine(int lineType)
        {
            return lineType == EmpPaymentEventTaxLine || lineType == EmpPaymentEventDeductionLine || lineType == EmpPaymentEventExpenseLine
                   || IsSuperannuationLine(lineType);
        }

        /// <summary>
        /// The liability kind of a line type: 2 tax, 3 deduction, 7 superannuation (before tax),
        /// 8 superannuation after tax, 9 superannuation expense; any other is a deduction.
        /// </summary>
        private static PayLiabilityType GetPayLiabilityFromLineType(int lineType)
        {
            return GetPayLiabilityFromLineType((EmployeePaymentEventLineType)lineType);
        }
    }
}
