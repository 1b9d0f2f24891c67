namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee and the superannuation fund the employee belongs to.
    /// </summary>
    public interface IRptEmployeeSuperDetails
    {
        string EmployeeName { get; }

        string EmployeeIdentifier { get; }

        string FundName { get; }

        string EmployeeMembershipNumber { get; }
    }
}
