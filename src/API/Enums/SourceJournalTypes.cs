namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The journal that a transaction was recorded in.
    /// </summary>
    public enum SourceJournalTypes
    {

    }
}
