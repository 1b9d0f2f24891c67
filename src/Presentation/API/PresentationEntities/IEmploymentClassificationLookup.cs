namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An employment classification as a pick list shows it.
    /// </summary>
    public interface IEmploymentClassificationLookup : ILookupKey
    {
        string Description { get; }

        byte[] ChangeCtr { get; }
    }
}
