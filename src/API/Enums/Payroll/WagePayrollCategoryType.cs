namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How a wages payroll category is paid, as stored in PayrollCategory.WageType.
    /// </summary>
    public enum WagePayrollCategoryType
    {
        HourlyRate = 1
    }
}
