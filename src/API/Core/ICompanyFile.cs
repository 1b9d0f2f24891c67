using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An open company file: its connection and the application that opened it.
    /// </summary>
    public interface ICompanyFile
    {
        IConnection Connection { get; }

        IApplication Application { get; }

        IProductProfile ProductProfile { get; }

        /// <summary>The company whose books the file keeps.</summary>
        ICompany Company { get; }

        IAccountingProperties AccountingProperties { get; }

        IIntDefaultAccountSettingsService DefaultAccountSettingsService { get; }
    }
}
