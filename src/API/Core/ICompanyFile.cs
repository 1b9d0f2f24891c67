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

        IAccountingProperties AccountingProperties { get; }

        IIntDefaultAccountSettingsService DefaultAccountSettingsService { get; }
    }
}
