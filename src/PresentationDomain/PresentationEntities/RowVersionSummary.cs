using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The state of a lookup set: highest change counter, row count and rows added.
    /// </summary>
    public class RowVersionSummary : IRowVersionSummary
    {
        public ulong MaxRowVersion { get; set; }

        public int TotalRowCount { get; set; }

        public int AddedRowCount { get; set; }
    }
}
