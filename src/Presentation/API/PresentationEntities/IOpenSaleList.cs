namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An invoice that is not fully paid.
    /// </summary>
    public interface IOpenSaleList
    {
    }
}
