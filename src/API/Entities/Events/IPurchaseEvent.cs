namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a purchase (bill, order or quote). Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IPurchaseEvent
    {
    }
}
