using System.Data;
using System.Data.Common;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.API.Core
{
    /// <summary>
    /// A company file connection that keeps one open database connection for the contexts built
    /// over it.
    /// </summary>
    public interface ISAPIConnection : IConnection
    {
        bool IsSqlAzureConnection { get; }

        int DatabaseOpenRetryCount { get; }

        /// <summary>Milliseconds between two attempts to open the database.</summary>
        int DatabaseOpenRetryInterval { get; }

        /// <summary>
        /// Gives the database connection; true when the caller is to dispose it (it was made for
        /// this call and is cached until then).
        /// </summary>
        bool GetCachedConnection(out IDbConnection connection);

        void RemoveCachedConnection();

        void OpenDbConnection(DbConnection connection);
    }
}
