namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How a wages payroll category is paid, as stored in PayrollCategory.WageType.
    /// </summary>
    public enum WagePayrollCategoryType
    {
        /// <summary>Gross wages: a WageType of 0.</summary>
        Gross = 0,

        HourlyRate = 1,

        /// <summary>An allowance, as the category summaries show any WageType but 0.</summary>
        Allowance = 2
    }
}
