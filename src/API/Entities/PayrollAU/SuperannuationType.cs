namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The superannuation kind of a payment line.
    /// </summary>
    public enum SuperannuationType
    {
        None = 0,
        Gross = 1,
        Concessional = 2,
        Deduction = 3
    }
}
