namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// Which items an item list takes: all of them, or those that are sold, bought or kept in inventory.
    /// </summary>
    public enum ItemType
    {
        All = 0,
        Sold = 1,
        Purchased = 2,
        Inventoried = 3,
        PurchasedAndInventoried = 4,
    }
}
