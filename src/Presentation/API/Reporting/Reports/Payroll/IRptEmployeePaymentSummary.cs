namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One field of an employee's payment summary, generated and as the user left it.
    /// </summary>
    public interface IRptEmployeePaymentSummary
    {
        int ReportablePaymentSummaryFieldId { get; }

        int EmployeeId { get; }

        int EmploymentBasis { get; }

        string CardName { get; }

        string CardIdentifier { get; }

        string Name { get; }

        string Description { get; }

        decimal GeneratedAmount { get; }

        decimal Amount { get; }

        bool HasUserChangedAmount { get; }
    }
}
