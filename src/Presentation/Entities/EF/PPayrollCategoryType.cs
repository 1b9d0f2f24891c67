namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column) of PayrollCategory.
    /// </summary>
    public enum PPayrollCategoryType
    {
        Entitlement = 4,
    }
}
