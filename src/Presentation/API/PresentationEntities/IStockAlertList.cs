namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An inventoried item whose quantity on hand has fallen below its restocking level.
    /// </summary>
    public interface IStockAlertList
    {
    }
}
