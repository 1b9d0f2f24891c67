namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// What a line of an employee's standard pay adds to (or takes from) the net pay.
    /// </summary>
    public interface IRptStandardPayLineItem
    {
        string EmployeeName { get; }

        /// <summary>Above zero for wages, below zero for deductions; zero for lines the employee is not paid.</summary>
        decimal TotalNetPay { get; }
    }
}
