namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A comment that sales and purchases can carry.
    /// </summary>
    public interface ICommentSummary
    {
    }
}
