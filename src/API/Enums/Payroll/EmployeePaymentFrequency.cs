namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The pay frequency that employees are selected by; any other value is a stored PayFrequency.
    /// </summary>
    public enum EmployeePaymentFrequency
    {
        /// <summary>No frequency chosen: every frequency passes.</summary>
        Unknown = -1,
        Other = -2
    }
}
