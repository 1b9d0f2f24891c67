namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// Whether a wages category pays normal wages or hourly wages of a group (its WageType).
    /// </summary>
    public enum PayrollCategoryWageType
    {
        Normal = 0,
        WagesHourly = 1
    }
}
