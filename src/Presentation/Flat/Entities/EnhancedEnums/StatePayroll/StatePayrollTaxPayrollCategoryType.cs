namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EnhancedEnums.StatePayroll
{
    /// <summary>
    /// How a payroll category counts for state payroll tax (the PayrollCategoryType column of
    /// StatePayrollTaxPayrollCategory).
    /// </summary>
    public enum StatePayrollTaxPayrollCategoryType
    {
        Gross = 0,
        Allowance = 1,
        DeductionsNotSubtractedFromTotalWages = 2,
        AmountSubjectToSpecialRate = 3
    }
}
