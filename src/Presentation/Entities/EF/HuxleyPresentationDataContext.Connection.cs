/*
 * Backs an EF Core context with a caller-supplied connection and runs raw SQL on the context's own
 * DbConnection through Dapper. The constructor turns off change tracking and records whether the
 * context owns that connection. Dispose tears the connection down only when the context owns it.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using VALNEVIK.Huxley.DataAccessLayer;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Services.API.Core;
	using VALNEVIK.Huxley.Utilities.Context;
	using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using Dapper;
    using System.Diagnostics;
    using System.Linq;
    using System.Data;
    using Microsoft.EntityFrameworkCore;

	internal partial class HuxleyPresentationDataContext : DbContext, IEFPresentationContext, IDynamicQueryContext, IDisposable, IContextDisposedState
	{
        public DbConnection Connection { get { return Database.GetDbConnection(); } }

        private IRetryAction RetryDbAction
		{
			// Built on first use with three attempts and the default interval, but only when the
			// constructor was given null.
			get { return _retryDbAction ?? (_retryDbAction = new RetryDbAction(3, DefaultDatabaseOpenRetryIntervalMilliseconds)); }
		}

		public HuxleyPresentationDataContext(ISAPIConnection cxn, IDbConnection connection, DbContextOptions dbContextOptions, 
			bool mustDisposeConnection, IRetryAction retryDbAction) : base(dbContextOptions)
		{
			// With no tracking, queried entities are not attached, so changes to them are not
			// saved unless attached explicitly.
			ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;

			_cxn = cxn;
			_connection = connection;
			_mustDisposeConnection = mustDisposeConnection;
			_retryDbAction = retryDbAction;

			OnCreated();
		}

		public override void Dispose()
		{
			_isDisposed = true;
			base.Dispose();
			GC.SuppressFinalize(this);

			// A connection the context doesn't own is left open for its owner.
			if (!_mustDisposeConnection || _connection == null)
			{
				return;
			}

			if (_cxn != null)
			{
				// Drops the cached connection from the connection object before the connection is
				// closed below.
				_cxn.RemoveCachedConnection();
			}

			if (_connection == null)
			{
				return;
			}

			_connection.Close();
			_connection.ConnectionString = string.Empty;
			_connection.Dispose();
			_connection = null;
		}

		public bool IsDisposed { get { return _isDisposed; } }

		IEFCoreDataSource<TEntity> IEFPresentationContext.GetTable<TEntity>()
		{
			return new EFCorePersistentDataSource<TEntity>(this, Set<TEntity>(), NullLoadInvoker.Instance, true);
		}

		public IEnumerable<TResult> ExecuteQuery<TResult>(string query, object parameters = null)
		{
			return this.Connection.Query<TResult>(query, parameters);
		}
		public IEnumerable<object> ExecuteQuery(string query, object parameters = null)
		{
			return this.Connection.Query(query, parameters);
		}
		public TResult ExecuteScalar<TResult>(string query, object parameters = null)
		{
			// Returns the first mapped row, or default(TResult) when the query yields no rows.
			return ExecuteQuery<TResult>(query, parameters).FirstOrDefault();
		}

		public IEnumerable<TResult> ExecuteDynamicQuery<TResult>(string query, params object[] parameters)
		{
			// With no arguments, Dapper gets null. With one, such as an anonymous object, that
			// object's properties become the parameters. With two or more, the array itself is
			// passed.
			object parameterObject = parameters == null || parameters.Length == 0 ? null : parameters.Length == 1 ? parameters[0] : (object)parameters;
			return this.ExecuteQuery<TResult>(query, parameterObject);
		}


        /// <summary>
        /// Calls to this method are removed from builds that don't define DEBUG_SQL_QUERIES.
        /// </summary>
        [Conditional("DEBUG_SQL_QUERIES")]
        private static void LogQueryParameters(string query, object parameters)
        {
        }
    }
}
