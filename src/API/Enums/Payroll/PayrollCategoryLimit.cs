namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The kind of limit on a payroll category.
    /// </summary>
    public enum PayrollCategoryLimit
    {

    }
}
