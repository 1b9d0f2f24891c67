namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The kind of payroll liability that a payment line builds up.
    /// </summary>
    public enum PayLiabilityType
    {
        Deduction = 0,
        Tax = 1,
        Superannuation = 2,
        NonPrintingExpense = 3
    }
}
