namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale as a short list shows it.
    /// </summary>
    public interface ISaleSummary
    {
    }
}
