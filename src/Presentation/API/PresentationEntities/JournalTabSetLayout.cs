namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The layout of a sale or purchase, as a recurring template keeps it.
    /// </summary>
    public enum JournalTabSetLayout : short
    {
        Service = 1,
        Item = 2,
        Professional = 3,
        TimeBilling = 4,
        Miscellaneous = 5
    }
}
