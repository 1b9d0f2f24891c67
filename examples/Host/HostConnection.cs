using System.Data;
using System.Data.Common;
using Npgsql;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.API.Core;

namespace Host
{
    /// <summary>
    /// The host's connection to a company file kept in PostgreSQL. The first context gets a new
    /// connection (and disposes it); contexts made while it is cached share it.
    /// </summary>
    public class HostConnection : ISAPIConnection
    {
        private readonly string _connectionString;
        private NpgsqlConnection _cachedConnection;

        public HostConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DatabaseType DatabaseType => DatabaseType.Npgsql;

        public bool IsSqlAzureConnection => false;

        public bool CanHandleComplexSQL => true;

        public int DatabaseOpenRetryCount => 3;

        public int DatabaseOpenRetryInterval => 10 * 1000;

        public bool GetCachedConnection(out IDbConnection connection)
        {
            if (_cachedConnection != null)
            {
                connection = _cachedConnection;
                return false;
            }

            _cachedConnection = new NpgsqlConnection(_connectionString);
            connection = _cachedConnection;
            return true;
        }

        public void RemoveCachedConnection()
        {
            _cachedConnection = null;
        }

        public void OpenDbConnection(DbConnection connection)
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
        }
    }
}
