using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A custom list of cards, items or jobs.
    /// </summary>
    public class CustomListLookup : ILookupKey
    {
        public int Id { get; set; }

        public byte[] ChangeCtr { get; set; }

        public int ListType { get; set; }

        public int ListIndex { get; set; }

        public string ListName { get; set; }
    }
}
