using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of activity slips.
    /// </summary>
    public interface IActivitySlipPresentationExportService : IPresentationExportService<IActivitySlipDetail>
    {
    }
}
