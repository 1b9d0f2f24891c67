namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The payroll details of an employee card.
    /// </summary>
    public interface IEmployeePayrollDetailsLookup : ILookupKey
    {
        /// <summary>The employee card.</summary>
        int EmployeeId { get; }

        int PayBasis { get; }

        decimal AnnualSalary { get; }

        decimal HourlyRate { get; }

        int PayFrequency { get; }

        int WagesExpenseAccountId { get; }

        byte[] ChangeCtr { get; }
    }
}
