namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How a superannuation category is calculated.
    /// </summary>
    public enum SuperannuationCalculationBasis
    {

    }
}
