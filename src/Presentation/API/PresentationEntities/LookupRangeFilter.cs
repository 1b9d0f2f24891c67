namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Limits a lookup set to the rows changed since a client last read it.
    /// </summary>
    public class LookupRangeFilter
    {
        /// <summary>Only rows whose change counter is above this value are returned.</summary>
        public ulong MinRowVersion { get; set; }
    }
}
