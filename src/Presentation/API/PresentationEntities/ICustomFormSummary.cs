namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customised form as a list shows it.
    /// </summary>
    public interface ICustomFormSummary
    {
    }
}
