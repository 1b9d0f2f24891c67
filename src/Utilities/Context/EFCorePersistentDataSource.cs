using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// A context's table: queries run on the context's set, and each entity that a query returns
    /// gets the load invoker.
    /// </summary>
    public class EFCorePersistentDataSource<TEntity> : IEFCoreDataSource<TEntity> where TEntity : class
    {
        private readonly IQueryable<TEntity> _query;
        private readonly ILoadInvoker _loadInvoker;

        public EFCorePersistentDataSource(DbContext context, DbSet<TEntity> set, ILoadInvoker loadInvoker, bool noTracking = false)
        {
            Context = context;
            _query = noTracking ? set.AsNoTracking() : (IQueryable<TEntity>)set;
            _loadInvoker = loadInvoker;
        }

        public DbContext Context { get; }

        public Type ElementType => _query.ElementType;

        public Expression Expression => _query.Expression;

        public IQueryProvider Provider => _query.Provider;

        public IEnumerator<TEntity> GetEnumerator()
        {
            foreach (var entity in _query.AsEnumerable())
            {
                _loadInvoker?.Invoke(entity);
                yield return entity;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
