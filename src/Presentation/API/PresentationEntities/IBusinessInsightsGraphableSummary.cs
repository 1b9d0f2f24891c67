namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A point of a business insights graph: its label and its value.
    /// </summary>
    public interface IBusinessInsightsGraphableSummary
    {
        string Description { get; }

        decimal Value { get; }
    }
}
