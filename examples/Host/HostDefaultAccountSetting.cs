/*
 * An immutable pair of a purpose and its account's record id; the settings service gives a null
 * AccountId to a purpose without a record.
 */
using VALNEVIK.Huxley.API.Entities;

namespace Host
{
    /// <summary>
    /// A default account of a company file.
    /// </summary>
    public class HostDefaultAccountSetting : IDefaultAccountSetting
    {
        public HostDefaultAccountSetting(DefaultAccountSettingType settingType, int? accountId)
        {
            SettingType = settingType;
            AccountId = accountId;
        }

        public DefaultAccountSettingType SettingType { get; }

        public int? AccountId { get; }
    }
}
