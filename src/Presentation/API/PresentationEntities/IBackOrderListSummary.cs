namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The back orders of the company file.
    /// </summary>
    public interface IBackOrderListSummary
    {
    }
}
