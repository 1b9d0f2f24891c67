namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// What a custom list belongs to, as stored in CustomList.ListType.
    /// </summary>
    public enum CustomListType
    {
        Customer = 1,
        Supplier = 2,
        Employee = 3,
        Job = 4
    }
}
