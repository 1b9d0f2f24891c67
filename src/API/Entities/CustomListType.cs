namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// What a custom list belongs to, as stored in CustomList.ListType.
    /// </summary>
    public enum CustomListType
    {
    }
}
