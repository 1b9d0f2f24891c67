using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A category as a pick list shows it.
    /// </summary>
    public class CategoryLookup : ICategoryLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
