using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of jobs.
    /// </summary>
    public interface IJobPresentationExportService : IPresentationExportService<IJobDetail>
    {
    }
}
