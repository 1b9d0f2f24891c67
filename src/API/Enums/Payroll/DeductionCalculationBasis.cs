namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How a deduction is calculated.
    /// </summary>
    public enum DeductionCalculationBasis
    {

    }
}
