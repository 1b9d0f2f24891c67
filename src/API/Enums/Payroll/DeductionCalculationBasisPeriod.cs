namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// The period of a deduction's calculation basis.
    /// </summary>
    public enum DeductionCalculationBasisPeriod
    {

    }
}
