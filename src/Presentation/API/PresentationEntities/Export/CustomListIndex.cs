namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// The place of a custom list among the three of its kind, as stored in CustomList.ListIndex.
    /// </summary>
    public enum CustomListIndex
    {
        CustomListOne = 0,

        CustomListTwo = 1,

        CustomListThree = 2
    }
}
