namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a line of an employee's standard pay, as stored in EmployeePayrollDetailsLine.Type.
    /// </summary>
    public enum EmployeePayrollLineType : byte
    {
        /// <summary>A wage line: what the employee earns.</summary>
        Income = 1
    }
}
