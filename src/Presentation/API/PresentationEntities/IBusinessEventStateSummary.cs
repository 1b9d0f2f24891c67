namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What may still be done with a business event.
    /// </summary>
    public interface IBusinessEventStateSummary
    {
    }
}
