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

        /// <summary>The setting of one purpose; its AccountId is null when no account is set.</summary>
        IDefaultAccountSetting GetDefaultAccount(DefaultAccountSettingType settingType);
    }
}
