// Stands in for the runtime's DataAccessAdapterBase: runs the built statements on the company file's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace SD.LLBLGen.Pro.ORMSupportClasses;

/// <summary>
/// Runs queries over a database connection that it is given and does not own. A connection that
/// was closed is opened on the first query and closed again when the adapter is disposed.
/// </summary>
public abstract class DataAccessAdapterBase : IDisposable
{
    private readonly DbConnection _connection;
    private bool _openedConnection;

    protected DataAccessAdapterBase(DbConnection connection)
    {
        _connection = connection ?? throw new ArgumentNullException(nameof(connection));
    }

    /// <summary>
    /// How many values a caller puts in one IN list; well below PostgreSQL's limit of 65535
    /// parameters in one statement, so the rest of the query still fits.
    /// </summary>
    public virtual int ParameterBlockSize => 2000;

    /// <summary>Runs the statement with its parameters (@p1, @p2, ... in order) and hands the reader to read.</summary>
    internal void ExecuteReader(string sql, IReadOnlyList<object> parameterValues, Action<DbDataReader> read)
    {
        if (_connection.State != ConnectionState.Open)
        {
            _connection.Open();
            _openedConnection = true;
        }

        using (DbCommand command = _connection.CreateCommand())
        {
            command.CommandText = sql;
            for (int i = 0; i < parameterValues.Count; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "p" + (i + 1).ToString(CultureInfo.InvariantCulture);
                parameter.Value = parameterValues[i];
                command.Parameters.Add(parameter);
            }

            using (DbDataReader reader = command.ExecuteReader())
            {
                read(reader);
            }
        }
    }

    public void Dispose()
    {
        if (_openedConnection)
        {
            _connection.Close();
            _openedConnection = false;
        }
    }
}
