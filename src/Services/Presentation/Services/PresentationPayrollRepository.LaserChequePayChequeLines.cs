/*
 * Builds the pay-stub lines for a laser cheque, pairing each payroll category's amounts for one
 * payment event with the employee card's year-to-date totals. GetLaserChequePayChequeLines reads
 * the company's print-all-YTD preference once and runs eight category queries, each passed with
 * its YTD query through GetPaymentEventLine. The merged result is filtered to lines flagged for
 * the pay advice. GetCardNameFirstLast separately formats a card's display name.
 */
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using System;
using System.Collections.Generic;
using System.Linq;

using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using System.Data;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// First() throws if the company preferences table has no row, so a preferences record must
        /// exist before any stub is built.
        /// </summary>
        private static IEnumerable<IFrmLaserChequePayChequeLine> GetLaserChequePayChequeLines(IEFPresentationContext dataContext, int cardId, int employeePaymentEventId, DateTime eventDate)
        {
            var printAllYtd = dataContext.GetTable<PCompanyPreferences>().Select(pf => pf.PrintAllYTDOnStub).First();

            // Each block pairs one category's lines for this event with the card's year-to-date
            // totals up to eventDate, filtered by category type and line type.
            var lines = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetTaxLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.TaxPayable, EmployeePaymentEventLineType.TaxDeduction));

            var hourlyWages = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetEventLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.Earnings, EmployeePaymentEventLineType.NormalHours));

            var leave = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetEntitlementLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.Entitlement, EmployeePaymentEventLineType.EntitlementAccrualBefore));

            var deduction = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetDeductionLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.Deduction, EmployeePaymentEventLineType.AfterTaxDeduction));


            var hourlyWagesYtd = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetHourlyWagesLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.Earnings, EmployeePaymentEventLineType.Absence));

            var superAfterTax = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetSuperannuationDeductionAfterTaxLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.SuperannuationAfterTax, EmployeePaymentEventLineType.SuperannuationAfterTax));


            var superBeforeTax = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetSuperannuationDeductionBeforeTaxLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.SuperannuationBeforeTax,  EmployeePaymentEventLineType.SuperannuationBeforeTax));

            var superExpense = GetPaymentEventLine(printAllYtd,
                PayrollQueries.GetSuperannuationExpenseLine(dataContext, employeePaymentEventId),
                GetPayChequeYtd(dataContext, cardId, eventDate, PayrollCategoryType.Expense, EmployeePaymentEventLineType.SuperannuationExpense));

            // ShowOnPayAdvice comes from the YTD total in both branches of GetPaymentEventLine, so
            // a category hidden there is dropped here even if it has an amount this period.
            return hourlyWagesYtd.Union(hourlyWages).Union(deduction).Union(superBeforeTax).Union(superAfterTax).Union(lines).Union(leave).Union(superExpense).Where(l => l.ShowOnPayAdvice).ToList();
        }

        /// <summary>
        /// Returns PayrollCategory, Type, YTDAmount and ShowOnPayAdvice only; no other field of the
        /// incoming lines is copied onto the results.
        /// </summary>
        private static IEnumerable<FrmLaserChequePayChequeLine> GetPaymentEventLine(bool printAllYtd, IEnumerable<FrmLaserChequePayChequeLine> line, IEnumerable<FrmLaserChequePayChequeLine> total)
        {
            // Materialised because the lines are read twice: once by the join and once to collect
            // their categories.
            var lines = line.ToList();
            // This is an inner join on PayrollCategory. A current line with no matching total is
            // dropped, and a category matching two totals yields two rows. Type comes from the
            // current line; YTDAmount and ShowOnPayAdvice come from the total.
            var updatedlineType = total.Join(lines, n => n.PayrollCategory, acc => acc.PayrollCategory, (n, acc) => new FrmLaserChequePayChequeLine()
            {
                PayrollCategory = acc.PayrollCategory,
                Type = acc.Type,
                YTDAmount = n.YTDAmount,
                ShowOnPayAdvice = n.ShowOnPayAdvice
            }).ToList();
            var totalWithYtdAndNoPeriod = new List<FrmLaserChequePayChequeLine>();
            // With the preference on, categories that have a YTD total but no line in this event
            // still print. For example, lines in {A} and totals in {A, B} give A from the join and
            // B from this loop; with it off, only A.
            if (printAllYtd)
            {
                var payrollCategoryList = lines.Select(n => n.PayrollCategory).ToList();
                foreach (var line1 in total.Where(total1 => !payrollCategoryList.Contains(total1.PayrollCategory)).ToList())
                {

                    totalWithYtdAndNoPeriod.Add(new FrmLaserChequePayChequeLine()
                    {
                        PayrollCategory = line1.PayrollCategory,
                        Type = line1.Type,
                        YTDAmount = line1.YTDAmount,
                        ShowOnPayAdvice = line1.ShowOnPayAdvice
                    });
                }
            }
            // The joined rows and the YTD-only rows never share a category, because the loop
            // excludes every category present in the lines.
            return updatedlineType.Union(totalWithYtdAndNoPeriod);
        }
        private static string GetCardNameFirstLast(PFCard card)
        {
            if (card == null)
            {
                return string.Empty;
            }
            // Non-individual cards use CompanyName. An individual with Name2 "Ann" and Name "Lee"
            // gives "Ann Lee"; with Name2 null or empty, only Name is returned.
            return (!card.IsIndividual ? card.CompanyName : (!String.IsNullOrEmpty(card.Name2) ? card.Name2 + " " + card.Name : card.Name));
        }

    }
}
