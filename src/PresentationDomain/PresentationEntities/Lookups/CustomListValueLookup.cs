/*
 * Carries one value of a custom list as plain settable properties, with the list's key, index and
 * type repeated on each value.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A value of a custom list.
    /// </summary>
    public class CustomListValueLookup : ICustomListValueLookup
    {
        public int Id { get; set; }

        public int CustomListID { get; set; }

        public string Value { get; set; }

        public int ListIndex { get; set; }

        public int ListType { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
