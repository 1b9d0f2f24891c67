using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of sale invoices, orders and quotes.
    /// </summary>
    public interface ISalePresentationExportService : IPresentationExportService<ISaleDetail>
    {
    }
}
