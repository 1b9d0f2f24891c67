using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of contactLogs.
    /// </summary>
    public interface IContactLogPresentationExportService : IPresentationExportService<IContactLogDetail>
    {
    }
}
