using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of transaction journal lines.
    /// </summary>
    public interface ITransactionJournalPresentationExportService : IPresentationExportService<ITransactionJournalDetail>
    {
    }
}
