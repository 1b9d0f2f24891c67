namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The state of a lookup set, which a client compares with what it holds to decide whether to
    /// fetch the set again.
    /// </summary>
    public interface IRowVersionSummary
    {
        /// <summary>The highest change counter of the set; 0 for an empty set.</summary>
        ulong MaxRowVersion { get; }

        int TotalRowCount { get; }

        /// <summary>The rows whose record key is above the one the client gave.</summary>
        int AddedRowCount { get; }
    }
}
