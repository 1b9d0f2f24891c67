namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A row that a lookup finds by its record key.
    /// </summary>
    public interface ILookupKey
    {
        /// <summary>The record key.</summary>
        int Id { get; }
    }
}
