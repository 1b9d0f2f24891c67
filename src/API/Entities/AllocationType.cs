namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// How a share of an employee's pay is given: as a percentage or as an amount.
    /// </summary>
    public enum AllocationType
    {
        Percentage = 0,
        Amount = 1,
    }
}
