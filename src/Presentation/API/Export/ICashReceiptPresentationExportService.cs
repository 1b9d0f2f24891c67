using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of receive money transactions.
    /// </summary>
    public interface ICashReceiptPresentationExportService : IPresentationExportService<ICashReceiptDetail>
    {
    }
}
