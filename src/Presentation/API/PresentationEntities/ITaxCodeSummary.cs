namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A tax code as a list shows it.
    /// </summary>
    public interface ITaxCodeSummary
    {
    }
}
