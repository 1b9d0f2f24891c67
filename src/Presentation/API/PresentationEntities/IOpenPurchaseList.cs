namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A bill that is not fully paid.
    /// </summary>
    public interface IOpenPurchaseList
    {
    }
}
