namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A superannuation fund and the category paid into it.
    /// </summary>
    public interface IRptSuperannuationFundDetails
    {
        int Id { get; }

        string Name { get; }

        string EmployerMembershipNumber { get; }

        string PayrollCategoryDescription { get; }

        string SuperannuationContributionType { get; }
    }
}
