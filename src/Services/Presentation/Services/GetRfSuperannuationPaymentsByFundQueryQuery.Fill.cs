/*
 * Appends superannuation payment rows for a date range to a results list the caller supplies,
 * drawing on two sources. FillSuper reads lines of superannuation payments made through the
 * payment service; FillLiabilities reads payroll liability payments that settle superannuation
 * lines of pays. Both turn the inclusive whole-day range into a half-open window and query the
 * flat presentation context. Both map rows to RptSuperannuationPaymentsByFund through the shared
 * GetCardName and GetContributionType helpers, tagging each row with its own payment method and
 * source journal label. Neither clears the list, so calling both adds the two sets in call order.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.DataAccessLayer.Utilities;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Helper;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;

    public partial class GetRfSuperannuationPaymentsByFundQueryQuery
    {
        /// <summary>
        /// The superannuation paid between the two dates through the payment service: each line of
        /// a superannuation payment, with the fund it went to and the pay it came from.
        /// </summary>
        private void FillSuper(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, List<IRptSuperannuationPaymentsByFund> results)
        {
            // StartOfDay and StartOfNextDay make the window cover every time on toDate. A range
            // ending on day D keeps events up to, but not including, the midnight that starts day
            // D+1.
            var start = fromDate.StartOfDay();
            var end = toDate.StartOfNextDay();
            // These are inner joins, so a line whose pay, card, category or fund is missing is
            // dropped rather than shown with blanks. Ordering by fund name, card name, paid date
            // and line id groups the rows per fund and then per employee.
            var rows = (from line in dataContext.GetTable<PFBusinessEventLine>()
                        join paid in dataContext.GetTable<PFBusinessEvent>() on line.ParentBusinessEventId equals paid.RecordID
                        join pay in dataContext.GetTable<PFBusinessEvent>() on line.EmployeePaymentEventId equals pay.RecordID
                        join card in dataContext.GetTable<PFCard>() on pay.CardId equals card.RecordID
                        join category in dataContext.GetTable<PFPayrollCategory>() on line.PayrollCategoryId equals category.RecordID
                        join fund in dataContext.GetTable<PFSuperannuationFund>() on line.SuperannuationFundId equals fund.RecordID
                        where paid.Type == PPaySuperannuationEvent.PPaySuperannuationEvent_TypeId
                              && line.Type == PPaySuperannuationEventLine.PPaySuperannuationEventLine_TypeId
                              && paid.DateOccurred >= start && paid.DateOccurred < end
                        orderby fund.Description, card.Name, paid.DateOccurred, line.RecordID
                        select new { Line = line, Paid = paid, Pay = pay, Card = card, Category = category, Fund = fund }).ToList();
            // Membership numbers come from a second query over the distinct card ids (Contains
            // becomes an IN list) rather than a join. A card without payroll details therefore
            // keeps its rows, with a null member number.
            var cardIds = rows.Select(r => r.Card.RecordID).Distinct().ToList();
            var membership = dataContext.GetTable<PFEmployeePayrollDetails>().Where(d => cardIds.Contains(d.EmployeeId))
                .Select(d => new { d.EmployeeId, d.SuperannuationFundMembershipNumber }).ToList();

            // Every row here gets the SERVICE payment method and the "Superannuation Payment"
            // source journal, and its fund comes from the line itself. EmployeeMemberNumber
            // searches the membership list for each row and takes the first match when a card has
            // several payroll detail records.
            results.AddRange(rows.Select(r => new RptSuperannuationPaymentsByFund
            {
                Id = r.Line.RecordID,
                CardId = r.Card.RecordID,
                CardName = GetCardName(r.Card),
                SuperAnnuationCategory = r.Category.Description,
                SuperAnnuationCategoryId = r.Category.RecordID,
                EmployeeMemberNumber = membership.FirstOrDefault(m => m.EmployeeId == r.Card.RecordID)?.SuperannuationFundMembershipNumber,
                PayPeriodStart = r.Pay.PayPeriodStart,
                PayPeriodEnd = r.Pay.PayPeriodEnd,
                PaidDate = r.Paid.DateOccurred,
                Amount = r.Line.Amount,
                Method = GetPaymentMethod((int)PFPaymentType.SERVICE),
                PaymentEventId = r.Pay.RecordID,
                EmployeePaymentEventLineId = r.Line.EmployeePaymentEventLineId,
                BusinessEventId = r.Paid.RecordID,
                EventIdentifier = r.Paid.Description,
                SourceJournal = "Superannuation Payment",
                DateOccurred = r.Paid.DateOccurred,
                AccountId = r.Line.AccountId,
                SuperannuationFundName = r.Fund.Description,
                SuperannuationFundId = r.Fund.RecordID,
                EmployerMemberNumber = r.Fund.EmployerMembershipNumber,
                SuperannuationContributionType = GetContributionType(r.Category)
            }));
        }

        /// <summary>
        /// The superannuation paid between the two dates as payroll liabilities: each amount a
        /// liability payment paid off a superannuation line of a pay, with the fund of the
        /// employee's payroll details.
        /// </summary>
        private void FillLiabilities(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, List<IRptSuperannuationPaymentsByFund> results)
        {
            var start = fromDate.StartOfDay();
            var end = toDate.StartOfNextDay();
            // Only pay lines of these three superannuation types pass the Contains filter below.
            // Any other pay line a liability payment settles is excluded.
            var superLineTypes = new List<int>
            {
                PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine.PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine_TypeId,
                PEmployeePaymentEventSuperannuationDeductionAfterTaxLine.PEmployeePaymentEventSuperannuationDeductionAfterTaxLine_TypeId,
                PEmployeePaymentEventSuperannuationExpenseLine.PEmployeePaymentEventSuperannuationExpenseLine_TypeId
            };
            // Each PFPayLiabilityDetails row links a line of a liability payment (bel, under the
            // event paid) to the employee pay line it paid and that pay. The inner join to payroll
            // details drops employees without them. Rows are ordered by paid date and detail id,
            // not by fund as in FillSuper.
            var rows = (from d in dataContext.GetTable<PFPayLiabilityDetails>()
                        join bel in dataContext.GetTable<PFBusinessEventLine>() on d.ParentBusinessEventLineId equals bel.RecordID
                        join paid in dataContext.GetTable<PFBusinessEvent>() on bel.ParentBusinessEventId equals paid.RecordID
                        join line in dataContext.GetTable<PFEmployeePaymentEventLine>() on d.EmployeePaymentEventLineId equals line.RecordID
                        join pay in dataContext.GetTable<PFBusinessEvent>() on d.EmployeePaymentEventId equals pay.RecordID
                        join card in dataContext.GetTable<PFCard>() on pay.CardId equals card.RecordID
                        join category in dataContext.GetTable<PFPayrollCategory>() on line.PayrollCategoryId equals category.RecordID
                        join details in dataContext.GetTable<PFEmployeePayrollDetails>() on card.RecordID equals details.EmployeeId
                        where paid.Type == PPayLiabilityEvent.PPayLiabilityEvent_TypeId
                              && superLineTypes.Contains(line.Type)
                              && paid.DateOccurred >= start && paid.DateOccurred < end
                        orderby paid.DateOccurred, d.RecordID
                        select new { Detail = d, Line = bel, Paid = paid, Pay = pay, Card = card, Category = category, Details = details, Fund = details.SuperannuationFund }).ToList();

            // The fund here is the one on the employee's payroll details, which may be null; then
            // the fund name and employer number are null and SuperannuationFundId is 0. Amount is
            // the detail's amount, and AccountId comes from the liability payment's line.
            results.AddRange(rows.Select(r => new RptSuperannuationPaymentsByFund
            {
                Id = r.Detail.RecordID,
                CardId = r.Card.RecordID,
                CardName = GetCardName(r.Card),
                SuperAnnuationCategory = r.Category.Description,
                SuperAnnuationCategoryId = r.Category.RecordID,
                EmployeeMemberNumber = r.Details.SuperannuationFundMembershipNumber,
                PayPeriodStart = r.Pay.PayPeriodStart,
                PayPeriodEnd = r.Pay.PayPeriodEnd,
                PaidDate = r.Paid.DateOccurred,
                Amount = r.Detail.Amount,
                Method = GetPaymentMethod((int)PFPaymentType.PAY_LIAB),
                PaymentEventId = r.Pay.RecordID,
                EmployeePaymentEventLineId = r.Detail.EmployeePaymentEventLineId,
                BusinessEventId = r.Paid.RecordID,
                EventIdentifier = r.Paid.Description,
                SourceJournal = "Pay Liabilities",
                DateOccurred = r.Paid.DateOccurred,
                AccountId = r.Line.AccountId,
                SuperannuationFundName = r.Fund?.Description,
                SuperannuationFundId = r.Fund?.RecordID ?? 0,
                EmployerMemberNumber = r.Fund?.EmployerMembershipNumber,
                SuperannuationContributionType = GetContributionType(r.Category)
            }));
        }

        /// <summary>"Last, First" for an individual, the company name otherwise.</summary>
        private static string GetCardName(PFCard card)
        {
            // An individual with a Name2 gets Name + nameSeparator + Name2, and one without a
            // Name2 gets Name alone, so no dangling separator appears. Any other card gets
            // CompanyName.
            return card.IsIndividual && !string.IsNullOrEmpty(card.Name2) ? card.Name + nameSeparator + card.Name2 : card.IsIndividual ? card.Name : card.CompanyName;
        }

        /// <summary>
        /// Asks PayrollCategoryHelper for the contribution type from the category's contribution
        /// basis and type. When the helper throws InvalidOperationException, only this field
        /// becomes null and the report still builds.
        /// </summary>
        private static string GetContributionType(PFPayrollCategory category)
        {
            try
            {
                return PayrollCategoryHelper.GetSuperannuationContributionType(category.ContributionBasis, category.Type);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
