namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An employment classification.
    /// </summary>
    public interface IEmploymentClassificationSummary
    {
        int Id { get; }

        string Description { get; }
    }
}
