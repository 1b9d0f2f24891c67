namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// How a share of a pay goes to a bank account: a percentage, or else a fixed amount.
    /// </summary>
    public enum AllocationType
    {
        Percentage = 1
    }
}
