namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The kind of transaction that moved an item in or out of inventory.
    /// </summary>
    public enum InventorySourceType
    {
        Sale,
        Purchase,
        OtherPurchase,
        InventoryAdjustment,
        InventoryBuildUp,
    }
}
