using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// The export of inventory adjustments.
    /// </summary>
    public interface IInventoryAdjustmentPresentationExportService : IPresentationExportService<IInventoryAdjustmentDetail>
    {
    }
}
