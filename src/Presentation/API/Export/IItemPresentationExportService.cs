using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of items.
    /// </summary>
    public interface IItemPresentationExportService : IPresentationExportService<IItemDetail>
    {
    }
}
