namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A user as a pick list shows it.
    /// </summary>
    public interface IUserLookup : ILookupKey
    {
        string UserName { get; }

        byte[] ChangeCtr { get; }
    }
}
