namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// Whether a wages category pays gross wages or an allowance (the WageType of the category).
    /// </summary>
    public enum WagePayrollCategoryType
    {
        Gross = 0,
        Allowance = 1
    }
}
