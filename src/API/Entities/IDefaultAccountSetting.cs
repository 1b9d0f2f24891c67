namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An account that the company file uses for one purpose.
    /// </summary>
    public interface IDefaultAccountSetting
    {
        DefaultAccountSettingType SettingType { get; }

        /// <summary>Null when no account is set for the purpose.</summary>
        int? AccountId { get; }
    }
}
