using System.Data;
using System.Data.Common;
using VALNEVIK.Huxley.Services.API.Core;

namespace VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories
{
    /// <summary>
    /// Holds the connection that the company file gave; a connection that was made for this context
    /// is dropped from the company file's cache, closed and disposed with it, as the EF contexts do.
    /// </summary>
    internal class AdapterContext : IAdapterContext
    {
        private readonly ISAPIConnection _cxn;
        private readonly bool _mustDisposeConnection;
        private IDbConnection _connection;

        public AdapterContext(ISAPIConnection cxn, IDbConnection connection, bool mustDisposeConnection)
        {
            _cxn = cxn;
            _connection = connection;
            _mustDisposeConnection = mustDisposeConnection;
        }

        public DbConnection DbConnection
        {
            get { return (DbConnection)_connection; }
        }

        public void Dispose()
        {
            // A connection this context does not own is left open for its owner.
            if (!_mustDisposeConnection || _connection == null)
            {
                return;
            }

            _cxn.RemoveCachedConnection();
            _connection.Close();
            _connection.Dispose();
            _connection = null;
        }
    }
}
