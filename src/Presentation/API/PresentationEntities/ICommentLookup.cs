namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A comment as a pick list shows it.
    /// </summary>
    public interface ICommentLookup : ILookupKey
    {
        string Description { get; }

        byte[] ChangeCtr { get; }
    }
}
