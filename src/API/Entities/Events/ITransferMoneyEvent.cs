namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a transfer of money between accounts. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface ITransferMoneyEvent
    {
    }
}
