namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The state or territory of a state payroll tax registration.
    /// </summary>
    public enum StateAndTerritory
    {

    }
}
