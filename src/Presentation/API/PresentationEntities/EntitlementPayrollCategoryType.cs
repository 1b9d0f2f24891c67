namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How an entitlement payroll category accrues (its CalculationBasis).
    /// </summary>
    public enum EntitlementPayrollCategoryType
    {

    }
}
