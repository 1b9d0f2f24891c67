namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The kind of a payroll category, as stored in PayrollCategory.Type.
    /// </summary>
    public enum PayrollCategoryType
    {
        Wages = 2
    }
}
