namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The kinds of database that a company file can be kept in.
    /// </summary>
    public enum DatabaseType
    {
        SqlServer = 0,
        Npgsql = 1
    }
}
