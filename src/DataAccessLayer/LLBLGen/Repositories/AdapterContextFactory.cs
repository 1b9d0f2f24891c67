using System;
using System.Data;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.API.Core;

namespace VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories
{
    /// <summary>
    /// Makes adapter contexts over a company file's connection.
    /// </summary>
    public static class AdapterContextFactory
    {
        public static IAdapterContext CreateAdapterContext(IConnection connection)
        {
            var cxn = connection as ISAPIConnection;
            if (cxn == null)
            {
                throw new ArgumentException("Connection not valid", nameof(connection));
            }

            // As for the EF contexts: the flag says whether the context is to dispose the connection.
            bool mustDisposeConnection = cxn.GetCachedConnection(out IDbConnection dbConnection);
            return new AdapterContext(cxn, dbConnection, mustDisposeConnection);
        }
    }
}
