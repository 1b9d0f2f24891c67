using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of spend money transactions.
    /// </summary>
    public interface ICashPaymentPresentationExportService : IPresentationExportService<ICashPaymentDetail>
    {
    }
}
