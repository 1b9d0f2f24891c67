using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of activities.
    /// </summary>
    public interface IActivityPresentationExportService : IPresentationExportService<IActivityDetail>
    {
    }
}
