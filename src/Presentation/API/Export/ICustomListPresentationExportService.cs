using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of customLists.
    /// </summary>
    public interface ICustomListPresentationExportService : IPresentationExportService<ICustomListDetails>
    {
    }
}
