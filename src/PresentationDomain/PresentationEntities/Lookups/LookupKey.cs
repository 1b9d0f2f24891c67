using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The record key of a row and nothing else.
    /// </summary>
    public class LookupKey : ILookupKey
    {
        public int Id { get; set; }
    }
}
