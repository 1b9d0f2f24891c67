using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.DefaultAccountSettings
{
    /// <summary>
    /// The account that the company file uses for one purpose.
    /// </summary>
    public class DefaultAccountSetting : IDefaultAccountSetting
    {
        public DefaultAccountSetting(DefaultAccountSettingType settingType, int? accountId)
        {
            SettingType = settingType;
            AccountId = accountId;
        }

        public DefaultAccountSettingType SettingType { get; }

        public int? AccountId { get; }
    }
}
