namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: a general journal entry. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IGeneralAccountingEvent
    {
    }
}
