namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// Whether a pay component is paid by time or by units of work (the WageType of the category).
    /// </summary>
    public enum PayComponentWageType
    {
        Time = 0,
        UnitsOfWork = 1
    }
}
