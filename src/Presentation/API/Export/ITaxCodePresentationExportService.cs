using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of taxCodes.
    /// </summary>
    public interface ITaxCodePresentationExportService : IPresentationExportService<ITaxCodeDetail>
    {
    }
}
