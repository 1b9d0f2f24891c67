namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a transfer between accounts (the base of the transfer kinds). Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IBaseTransferEvent
    {
    }
}
