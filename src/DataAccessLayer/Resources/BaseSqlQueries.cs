using System;
using System.Collections.Concurrent;
using System.IO;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.DataAccessLayer.Resources
{
    /// <summary>
    /// SQL text kept as embedded resources of the deriving class's assembly, one resource a query
    /// and database type: GetResourceFileBaseName("{prefix}.{databaseType}.{name}") + ".sql".
    /// A query that has no text for the connection's database type is read for the default type.
    /// </summary>
    public abstract class BaseSqlQueries
    {
        private static readonly ConcurrentDictionary<string, string> Cache = new ConcurrentDictionary<string, string>();

        protected BaseSqlQueries(DatabaseType databaseType, string resourceNamePrefix)
        {
            DatabaseType = databaseType;
            ResourceNamePrefix = resourceNamePrefix;
        }

        public DatabaseType DatabaseType { get; }

        protected string ResourceNamePrefix { get; }

        /// <summary>The manifest name of a resource of the deriving class's namespace.</summary>
        protected abstract string GetResourceFileBaseName(string resourceName);

        protected abstract DatabaseType GetDefaultDatabaseType();

        /// <summary>
        /// The database type of a connection from the name of its class (e.g. "NpgsqlConnection").
        /// </summary>
        protected static DatabaseType GetTypeByConnectionName(string connectionTypeName)
        {
            return connectionTypeName == "NpgsqlConnection" ? DatabaseType.Npgsql : DatabaseType.SqlServer;
        }

        protected string GetSqlFromResourceFile(string name)
        {
            return ReadSql(DatabaseType, name) ?? ReadSql(GetDefaultDatabaseType(), name)
                ?? throw new InvalidOperationException($"No SQL text '{name}' for {DatabaseType} under {ResourceNamePrefix}.");
        }

        private string ReadSql(DatabaseType databaseType, string name)
        {
            var resourceName = GetResourceFileBaseName($"{ResourceNamePrefix}.{databaseType}.{name}") + ".sql";
            return Cache.GetOrAdd(resourceName, key =>
            {
                using (var stream = GetType().Assembly.GetManifestResourceStream(key))
                {
                    if (stream == null)
                    {
                        return null;
                    }
                    using (var reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            });
        }
    }
}
