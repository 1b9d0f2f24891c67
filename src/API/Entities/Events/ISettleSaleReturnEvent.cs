namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a sale return settled against sales. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface ISettleSaleReturnEvent
    {
    }
}
