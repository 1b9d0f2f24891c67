using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of bills, purchase orders and quotes.
    /// </summary>
    public interface IPurchasePresentationExportService : IPresentationExportService<IPurchaseDetail>
    {
    }
}
