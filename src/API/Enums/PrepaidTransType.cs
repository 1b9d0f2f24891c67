namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Which transactions the prepaid exceptions report lists: sales paid before they were
    /// invoiced, or purchases paid before they were billed.
    /// </summary>
    public enum PrepaidTransType
    {
        Sale = 1,
        Purchase = 2,
    }
}
