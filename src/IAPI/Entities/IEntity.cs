namespace VALNEVIK.Huxley.IAPI.Entities
{
    /// <summary>
    /// Something with a record id.
    /// </summary>
    public interface IEntity
    {
        int Id { get; }
    }
}
