namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale as the sales register lists it.
    /// </summary>
    public interface ISaleRegisterSummary
    {
        int Id { get; }
    }
}
