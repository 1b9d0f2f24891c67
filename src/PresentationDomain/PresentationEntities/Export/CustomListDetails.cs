using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One value of a custom list as the export writes it.
    /// </summary>
    public class CustomListDetails : ICustomListDetails
    {
        public int CustomListId { get; set; }

        public CustomListType Type { get; set; }

        public int ListIndex { get; set; }

        public string Value { get; set; }

        public string UpdateName { get; set; }
    }
}
