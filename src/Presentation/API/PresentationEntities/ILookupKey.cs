namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A row that lists and lookups find by its record key.
    /// </summary>
    public interface ILookupKey
    {
        /// <summary>The record key.</summary>
        int Id { get; }
    }
}
