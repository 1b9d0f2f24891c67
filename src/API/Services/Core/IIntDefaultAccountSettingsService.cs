using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// Reads the default accounts of a company file.
    /// </summary>
    public interface IIntDefaultAccountSettingsService
    {
        IEnumerable<IDefaultAccountSetting> GetDefaultAccounts();
    }
}
