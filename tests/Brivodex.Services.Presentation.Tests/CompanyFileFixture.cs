using System;
using System.IO;
using Dapper;
using Host;
using Npgsql;

namespace Brivodex.Services.Presentation.Tests
{
    /// <summary>
    /// A fresh company-file database for a test class, on the server that the host's connection
    /// string names, with the schema loaded; dropped at the end.
    /// </summary>
    public sealed class CompanyFileFixture : IDisposable
    {
        private readonly string _serverConnectionString;
        private readonly string _databaseName = "companyfile_test_" + Guid.NewGuid().ToString("N");

        public CompanyFileFixture()
        {
            var builder = new NpgsqlConnectionStringBuilder(HostCompanyFile.ConnectionString) { Database = "postgres" };
            _serverConnectionString = builder.ConnectionString;
            using (var connection = new NpgsqlConnection(_serverConnectionString))
            {
                connection.Execute($"CREATE DATABASE \"{_databaseName}\"");
            }

            builder.Database = _databaseName;
            ConnectionString = builder.ConnectionString;
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "CompanyFile.sql")));
            CompanyFile = new HostCompanyFile(ConnectionString, new HostApplication());
        }

        public string ConnectionString { get; }

        /// <summary>The company file over the fresh database, as the host opens it.</summary>
        public HostCompanyFile CompanyFile { get; }

        /// <summary>Runs SQL against the fresh database, with its values given as parameters.</summary>
        public void Execute(string sql, object parameters = null)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Execute(sql, parameters);
            }
        }

        public void Dispose()
        {
            NpgsqlConnection.ClearAllPools();
            using (var connection = new NpgsqlConnection(_serverConnectionString))
            {
                connection.Execute($"DROP DATABASE IF EXISTS \"{_databaseName}\" WITH (FORCE)");
            }
        }
    }
}
