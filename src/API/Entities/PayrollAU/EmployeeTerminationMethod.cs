namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// How an employee's employment was ended.
    /// </summary>
    public enum EmployeeTerminationMethod
    {
        Unknown = 0
    }
}
