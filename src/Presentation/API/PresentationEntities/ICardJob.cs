namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A job linked to a customer card.
    /// </summary>
    public interface ICardJob
    {
    }
}
