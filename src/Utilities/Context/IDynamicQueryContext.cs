/*
 * Declares ways to run SQL text on a context's connection: rows as a given type or as untyped
 * objects, one scalar value, or rows with parameters passed as a list.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// Runs SQL text on the context's own connection.
    /// </summary>
    public interface IDynamicQueryContext
    {
        IEnumerable<TResult> ExecuteQuery<TResult>(string query, object parameters = null);

        IEnumerable<object> ExecuteQuery(string query, object parameters = null);

        TResult ExecuteScalar<TResult>(string query, object parameters = null);

        IEnumerable<TResult> ExecuteDynamicQuery<TResult>(string query, params object[] parameters);
    }
}
