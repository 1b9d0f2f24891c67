namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The connection of a company file, with the kind of database behind it.
    /// </summary>
    public interface IConnection
    {
        DatabaseType DatabaseType { get; }
    }
}
