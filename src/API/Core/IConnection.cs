namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The connection of a company file, with the kind of database behind it.
    /// </summary>
    public interface IConnection
    {
        DatabaseType DatabaseType { get; }

        /// <summary>False where the database runs only simple SQL, so queries are grouped in memory instead.</summary>
        bool CanHandleComplexSQL { get; }
    }
}
