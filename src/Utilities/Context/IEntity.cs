namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// A row of the company file.
    /// </summary>
    public interface IEntity
    {
    }
}
