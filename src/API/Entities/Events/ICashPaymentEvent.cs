namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a spend money payment. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface ICashPaymentEvent
    {
    }
}
