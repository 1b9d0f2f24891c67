namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale order as a list shows it.
    /// </summary>
    public interface ISaleOrderList
    {
    }
}
