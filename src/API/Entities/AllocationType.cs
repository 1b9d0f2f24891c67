namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// How a share is given: as a percentage or as an amount.
    /// </summary>
    public enum AllocationType
    {
        Percentage = 0,
        Amount = 1,
    }
}
