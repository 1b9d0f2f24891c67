using System.Data;
using System.Data.Common;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.API.Core
{
    /// <summary>
    /// A company file kept in a cloud database: it carries its own retry settings for opening the
    /// database, and the host gives the connection itself.
    /// </summary>
    public abstract class SqlAzureConnection : ISAPIConnection
    {
        public abstract DatabaseType DatabaseType { get; }

        public bool IsSqlAzureConnection => true;

        public bool CanHandleComplexSQL => true;

        public int DatabaseOpenRetryCount { get; set; } = 3;

        public int DatabaseOpenRetryInterval { get; set; } = 10 * 1000;

        public abstract bool GetCachedConnection(out IDbConnection connection);

        public abstract void RemoveCachedConnection();

        public abstract void OpenDbConnection(DbConnection connection);
    }
}
