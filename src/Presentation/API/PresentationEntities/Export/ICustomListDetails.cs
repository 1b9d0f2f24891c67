namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One value of a custom list as the export writes it.
    /// </summary>
    public interface ICustomListDetails
    {
        int CustomListId { get; set; }

        CustomListType Type { get; set; }

        int ListIndex { get; set; }

        string Value { get; set; }

        string UpdateName { get; set; }
    }
}
