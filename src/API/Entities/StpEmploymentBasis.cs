namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's employment basis as Single Touch Payroll reports it.
    /// </summary>
    public enum StpEmploymentBasis
    {

    }
}
