namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How an employer expense is calculated.
    /// </summary>
    public enum ExpenseCalculationBasis
    {

    }
}
