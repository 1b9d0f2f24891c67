using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A custom field of cards or items.
    /// </summary>
    public class CustomFieldLookup : ILookupKey
    {
        public int Id { get; set; }

        public byte[] ChangeCtr { get; set; }

        public int FieldType { get; set; }

        public int FieldIndex { get; set; }

        public string FieldName { get; set; }
    }
}
