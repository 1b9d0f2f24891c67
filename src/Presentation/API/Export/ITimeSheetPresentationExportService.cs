using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of timesheet entries.
    /// </summary>
    public interface ITimeSheetPresentationExportService : IPresentationExportService<ITimeSheetDetail>
    {
    }
}
