namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A category as a list shows it.
    /// </summary>
    public interface ICategorySummary
    {
    }
}
