namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The employment basis that employees are selected by; any other value is a stored
    /// EmploymentBasis.
    /// </summary>
    public enum PayrollEmploymentType
    {
        /// <summary>No basis chosen: every basis passes.</summary>
        Unknown = -1
    }
}
