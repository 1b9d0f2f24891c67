using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.DefaultAccountSettings;

namespace Host
{
    /// <summary>
    /// A company file opened by the host over a PostgreSQL connection string.
    /// </summary>
    public class HostCompanyFile : ICompanyFile
    {
        /// <summary>The environment variable that holds the connection string.</summary>
        public const string ConnectionStringVariable = "HUXLEY_COMPANY_FILE";

        public const string DefaultConnectionString = "Host=127.0.0.1;Port=5432;Username=postgres;Database=companyfile";

        public HostCompanyFile(string connectionString, IApplication application)
        {
            Connection = new HostConnection(connectionString);
            Application = application;
            AccountingProperties = new HostAccountingProperties(connectionString);
            DefaultAccountSettingsService = new DefaultAccountSettingsService(this);
        }

        /// <summary>The connection string from the environment, or this machine's default.</summary>
        public static string ConnectionString =>
            Environment.GetEnvironmentVariable(ConnectionStringVariable) is { Length: > 0 } value ? value : DefaultConnectionString;

        public IConnection Connection { get; }

        public IApplication Application { get; }

        /// <summary>The region of the company file; Australia unless set.</summary>
        public IProductProfile ProductProfile { get; set; } = new HostProductProfile(ComplianceRegion.Australia);

        /// <summary>Read from the company file when first asked for.</summary>
        public ICompany Company => _company ??= new HostCompany(this);

        public IAccountingProperties AccountingProperties { get; }

        public IIntDefaultAccountSettingsService DefaultAccountSettingsService { get; }

        private ICompany _company;
    }
}
