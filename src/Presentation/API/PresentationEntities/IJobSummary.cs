namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A job as a list shows it.
    /// </summary>
    public interface IJobSummary
    {
    }
}
