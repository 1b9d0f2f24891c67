namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: an inventory adjustment. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IInventoryAdjustmentEvent
    {
    }
}
