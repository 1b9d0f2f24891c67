namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's total for one superannuation category over a period.
    /// </summary>
    public interface IRptEmployeeSuperannuationAdviceSummary
    {
        int Id { get; }

        IRptEmployeeSuperDetails EmployeeSuperDetails { get; }

        IRptEmployeeSuperContribution ContributionDetails { get; }
    }
}
