using System.Linq;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// A table of a context, queried with LINQ.
    /// </summary>
    public interface IEFCoreDataSource<TEntity> : IQueryable<TEntity> where TEntity : class
    {
    }
}
