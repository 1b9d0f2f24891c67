namespace VALNEVIK.Huxley.API.Entities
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

        /// <summary>The custom lists and fields of jobs.</summary>
        Job = 19,

        /// <summary>The custom lists and fields of items.</summary>
        Inventory = 20
    }
}
