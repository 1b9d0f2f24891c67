namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One superannuation contribution of an employee: category, basis and amount.
    /// </summary>
    public interface IRptEmployeeSuperContribution
    {
        int Id { get; }

        int PayrollCategoryId { get; }

        int CategoryType { get; }

        int? ContributionBasis { get; }

        string ContributionType { get; }

        decimal ContributionAmount { get; }
    }
}
