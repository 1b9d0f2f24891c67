/*
 * Gives the flat presentation EF Core context raw connection access and SQL execution through
 * Dapper, alongside its entity queries. It also releases the connection on disposal when the
 * context owns it. The constructor stores the caller's connection, ownership flag and optional
 * retry action, and turns off change tracking for LINQ queries. The raw SQL methods run on
 * Connection, the connection EF uses for this context. Dispose releases the stored connection only
 * when the context was told it owns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    internal partial class HuxleyFlatPresentationDataContext : DbContext, IEFFlatPresentationContext, IDynamicQueryContext, IContextDisposedState
    {
        public DbConnection Connection
        {
            // Returns the connection Entity Framework uses for this context, which is what the
            // Dapper calls below run on.
            get { return Database.GetDbConnection(); }
        }

        private IRetryAction RetryDbAction
        {
            // Built on first use only when the constructor received null; a supplied action is
            // kept as is.
            get { return _retryDbAction ?? (_retryDbAction = new RetryDbAction(3, DefaultDatabaseOpenRetryIntervalMilliseconds)); }
        }

        public HuxleyFlatPresentationDataContext(ISAPIConnection cxn, IDbConnection connection, DbContextOptions dbContextOptions, bool mustDisposeConnection, IRetryAction retryDbAction)
            : base(dbContextOptions)
        {
            // Query results are not tracked, so changes made to returned entities are not picked
            // up by SaveChanges.
            ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;

            _cxn = cxn;
            _connection = connection;
            _mustDisposeConnection = mustDisposeConnection;
            _retryDbAction = retryDbAction;

            OnCreated();
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public override void Dispose()
        {
            // Set before anything is released, so IsDisposed already reports true while disposal
            // is under way.
            _isDisposed = true;
            base.Dispose();
            GC.SuppressFinalize(this);

            // Torn down only when this context owns the connection; nulling _connection afterwards
            // makes a repeated Dispose skip this block.
            if (_mustDisposeConnection && _connection != null)
            {
                _cxn.RemoveCachedConnection();
                _connection.Close();
                _connection.ConnectionString = string.Empty;
                _connection.Dispose();
                _connection = null;
            }
        }

        IEFCoreDataSource<TEntity> IEFFlatPresentationContext.GetTable<TEntity>()
        {
            // Each call wraps the entity set in a new data source paired with
            // NullLoadInvoker.Instance.
            return new EFCorePersistentDataSource<TEntity>(this, Set<TEntity>(), NullLoadInvoker.Instance);
        }

        public IEnumerable<TResult> ExecuteQuery<TResult>(string query, object parameters = null)
        {
            // buffered: true reads every row into memory before returning, so the reader is
            // finished when the call ends.
            return Connection.Query<TResult>(query, parameters, buffered: true);
        }

        public IEnumerable<object> ExecuteQuery(string query, object parameters = null)
        {
            return Connection.Query(query, parameters, buffered: true);
        }

        public TResult ExecuteScalar<TResult>(string query, object parameters = null)
        {
            // Takes the first row mapped to TResult; with no rows the result is default(TResult),
            // e.g. 0 for int.
            return ExecuteQuery<TResult>(query, parameters).FirstOrDefault();
        }

        public IEnumerable<TResult> ExecuteDynamicQuery<TResult>(string query, params object[] parameters)
        {
            // A single parameter object is passed through as is, no parameters pass null, and the
            // result is materialised before it is returned.
            object parameterObject = parameters == null || parameters.Length == 0 ? null : parameters.Length == 1 ? parameters[0] : (object)parameters;
            return ExecuteQuery<TResult>(query, parameterObject).ToList();
        }

        [Conditional("DEBUG_SQL_QUERIES")]
        private static void LogQueryParameters(string query, object parameters)
        {
        }

        public DbQuery<UnProcessedElectronicPaymentQuery> UnProcessedElectronicPayment => Query<UnProcessedElectronicPaymentQuery>();
        public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class => Query<TEntity>();
    }
}
