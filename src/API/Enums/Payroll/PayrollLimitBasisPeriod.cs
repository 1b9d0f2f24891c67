namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The period of a payroll category's limit.
    /// </summary>
    public enum PayrollLimitBasisPeriod
    {

    }
}
