using System;
using System.Data.Common;

namespace VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories
{
    /// <summary>
    /// The company file's database connection for the adapters of one call; disposing it gives the
    /// connection back.
    /// </summary>
    public interface IAdapterContext : IDisposable
    {
        DbConnection DbConnection { get; }
    }
}
