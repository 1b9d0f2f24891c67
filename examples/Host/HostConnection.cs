using System.Data;
using System.Data.Common;
using Npgsql;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.API.Core;

namespace Host
{
    /// <summary>
    /// The host's connection to a company file kept in PostgreSQL. Each context gets a connection
    /// of its own (and disposes it): PostgreSQL runs one command at a time on a connection, so a
    /// context opened while another one reads must not share its connection.
    /// </summary>
    public class HostConnection : ISAPIConnection
    {
        private readonly string _connectionString;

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
            connection = new NpgsqlConnection(_connectionString);
            return true;
        }

        public void RemoveCachedConnection()
        {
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
