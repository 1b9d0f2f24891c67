using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of general journal entries.
    /// </summary>
    public interface IGeneralJournalPresentationExportService : IPresentationExportService<IGeneralJournalDetail>
    {
    }
}
