namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The Single Touch Payroll category of a payroll category.
    /// </summary>
    public enum STPCategory
    {

    }
}
