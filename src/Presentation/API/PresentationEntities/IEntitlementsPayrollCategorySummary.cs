namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An entitlement payroll category; for one employee also the hours carried over, accrued and
    /// taken in the payroll year.
    /// </summary>
    public interface IEntitlementsPayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        EntitlementPayrollCategoryType CalculationBasis { get; }

        decimal CarryOver { get; }

        decimal Accrued { get; }

        decimal Taken { get; }

        bool? EndYearCarryOverEntitlement { get; }
    }
}
