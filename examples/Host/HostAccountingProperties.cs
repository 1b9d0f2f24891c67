using System;
using Npgsql;
using VALNEVIK.Huxley.API.Core;

namespace Host
{
    /// <summary>
    /// The fiscal calendar of a company file, read from its AccountingProperties row on first use.
    /// </summary>
    public class HostAccountingProperties : IAccountingProperties
    {
        private readonly Lazy<(int LastFiscalMonth, int CurrentFiscalYear)> _values;

        public HostAccountingProperties(string connectionString)
        {
            _values = new Lazy<(int, int)>(() => Read(connectionString));
        }

        public int LastFiscalMonth => _values.Value.LastFiscalMonth;

        public int CurrentFiscalYear => _values.Value.CurrentFiscalYear;

        private static (int, int) Read(string connectionString)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand("SELECT \"LastFiscalMonth\", \"CurrentFiscalYear\" FROM \"AccountingProperties\" ORDER BY \"RecordID\" LIMIT 1", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        throw new InvalidOperationException("The company file has no AccountingProperties row.");
                    }

                    return (reader.GetInt32(0), reader.GetInt32(1));
                }
            }
        }
    }
}
