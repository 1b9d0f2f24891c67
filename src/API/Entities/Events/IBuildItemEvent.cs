namespace VALNEVIK.Huxley.API.Entities.Events
{
    /// <summary>
    /// The event kind of a business event: items built from their components. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IBuildItemEvent
    {
    }
}
