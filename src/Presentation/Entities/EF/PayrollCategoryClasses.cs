namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Payroll category classes by their discriminator (Type column) in PayrollCategory.
    /// </summary>
    public enum PayrollCategoryClasses
    {
        WCCalc = 6,
    }
}
