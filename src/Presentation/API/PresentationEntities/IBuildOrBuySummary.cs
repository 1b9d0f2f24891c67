namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Whether an item is to be built or bought for a quantity at a location.
    /// </summary>
    public interface IBuildOrBuySummary
    {
    }
}
