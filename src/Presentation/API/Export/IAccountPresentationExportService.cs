using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of accounts.
    /// </summary>
    public interface IAccountPresentationExportService : IPresentationExportService<IAccountDetails>
    {
    }
}
