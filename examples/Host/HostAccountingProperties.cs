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
        private readonly Lazy<(int LastFiscalMonth, int CurrentFiscalYear, DateTime ConvertDate)> _values;

        public HostAccountingProperties(string connectionString)
        {
            _values = new Lazy<(int, int, DateTime)>(() => Read(connectionString));
        }

        public int LastFiscalMonth => _values.Value.LastFiscalMonth;

        public int CurrentFiscalYear => _values.Value.CurrentFiscalYear;

        public DateTime ConvertDate => _values.Value.ConvertDate;

        /// <summary>The first day of the month after the last fiscal month of the year before.</summary>
        public DateTime StartOfFinancialYear => new DateTime(CurrentFiscalYear - 1, LastFiscalMonth, 1).AddMonths(1);

        private static (int, int, DateTime) Read(string connectionString)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand("SELECT \"LastFiscalMonth\", \"CurrentFiscalYear\", \"ConvertDate\" FROM \"AccountingProperties\" ORDER BY \"RecordID\" LIMIT 1", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        throw new InvalidOperationException("The company file has no AccountingProperties row.");
                    }

                    return (reader.GetInt32(0), reader.GetInt32(1), reader.GetDateTime(2));
                }
            }
        }
    }
}
