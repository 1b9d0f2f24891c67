/*
 * Gives names to the Type codes of employee payment event lines. Several aliases share each stored
 * code from 1 to 9, so callers can use their own terms. Values 10 to 13 are separate kinds outside
 * that stored range.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// Employee payment event line types. 1 to 9 are the Type codes of the EmployeePaymentEventLine
    /// table.
    /// </summary>
    public enum EmployeePaymentEventLineType
    {
        EarningsWages = 1,
        Taxes = 2,
        Deductions = 3,
        Entitlements = 4,
        Expenses = 5,
        GroupEarningsHourly = 6,
        SuperannuationDeductionsBeforeTax = 7,
        SuperannuationDeductionsAfterTax = 8,
        SuperannuationExpenses = 9,
        /// <summary>Other names for the same line types.</summary>
        SalaryAndWages = EarningsWages,
        /// <summary>
        /// An alias has the same value as its target, so a switch cannot list both EarningsWages
        /// and Earnings as cases, since that would not compile.
        /// </summary>
        Earnings = EarningsWages,
        NormalHours = EarningsWages,
        Tax = Taxes,
        TaxDeduction = Taxes,
        Deduction = Deductions,
        AftertaxDeductions = Deductions,
        AfterTaxDeduction = Deductions,
        Entitlement = Entitlements,
        EntitlementAccrualBefore = Entitlements,
        Expense = Expenses,
        TimesheetEarnings = GroupEarningsHourly,
        Absence = GroupEarningsHourly,
        /// <summary>
        /// Superannuation resolves to 7, the before-tax deduction code, not to 9.
        /// </summary>
        Superannuation = SuperannuationDeductionsBeforeTax,
        SuperannuationBeforeTax = SuperannuationDeductionsBeforeTax,
        SuperannuationExpense = SuperannuationExpenses,
        SuperAfterTax = SuperannuationDeductionsAfterTax,
        SuperannuationAfterTax = SuperannuationDeductionsAfterTax,
        SuperDeductionAfterTax = SuperannuationDeductionsAfterTax,
        SuperExpenseAdjustment = SuperannuationExpenses,
        /// <summary>
        /// This is not an alias: 13 belongs to no other member.
        /// </summary>
        SuperExpAfterTaxAtSuppRate = 13,
        /// <summary>Kinds that no stored line Type holds.</summary>
        ReportableExpenseAdjustment = 10,
        ThresholdedTaxableEntitlements = 11,
        PreTaxDeductions = 12
    }
}
