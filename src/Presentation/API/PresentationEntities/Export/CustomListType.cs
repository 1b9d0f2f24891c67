namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// What a custom list belongs to, as stored in CustomList.ListType.
    /// </summary>
    public enum CustomListType
    {
        Customer = 15,

        Supplier = 16,

        Employee = 17,

        Personal = 18,

        Job = 19,

        Item = 20
    }
}
