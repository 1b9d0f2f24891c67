namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// Payroll category types. 1 to 11 are the Type codes of the PayrollCategory table (2 wages, 3
    /// deduction, 4 entitlement, 5 expense, 7 tax, 8 to 10 superannuation, 6 and 11 hourly groups).
    /// </summary>
    public enum PayrollCategoryType
    {
        WagesExp = 1,
        Wages = 2,
        Deduction = 3,
        Entitlements = 4,
        Expenses = 5,
        OrdinaryTimeWagesHourlyGroup = 6,
        Taxes = 7,
        SuperDeductionsPreTax = 8,
        SuperDeductionsAfterTax = 9,
        SuperannuationExpenses = 10,
        BasicLeaveLoadingHourlyGroup = 11,
        /// <summary>The names of the other version for the same category types.</summary>
        Earnings = Wages,
        Entitlement = Entitlements,
        Expense = Expenses,
        Tax = Taxes,
        TaxPayable = Taxes,
        SuperannuationBeforeTax = SuperDeductionsPreTax,
        SuperannuationAfterTax = SuperDeductionsAfterTax,
        SuperannuationEmployerDeductions = SuperDeductionsPreTax,
        SuperannuationEmployeeDeductions = SuperDeductionsAfterTax,
        /// <summary>Groupings that no stored category Type holds.</summary>
        Allowance = 12,
        Taxable = 13,
        FringeBenefit = 14,
        FringeBenefitDeduction = 15,
        BankPayment = 16,
        Credit = 17,
        Debit = 18,
        EmployerSuperannuationExpense = 19,
        EmployeeSuperannuationDeduction = 20,
        Gross = 21,
        Exempt = 22,
        FBT = 23,
        Superannuation = 24,
        TotalAdditionalTax = 25,
        Level = 26,
        Payment = 27,
        Bonus = 28,
        Commission = 29,
        Director = 30,
        DirectorsFees = 31,
        LumpSumTermination = 32,
        Reimbursement = 33,
        SuperContribution = 34
    }
}
