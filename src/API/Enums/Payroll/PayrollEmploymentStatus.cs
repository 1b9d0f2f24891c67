namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The employment status that employees are selected by; any other value is a stored
    /// EmploymentStatus.
    /// </summary>
    public enum PayrollEmploymentStatus
    {
        /// <summary>No status chosen: every status passes.</summary>
        Unknown = -1
    }
}
