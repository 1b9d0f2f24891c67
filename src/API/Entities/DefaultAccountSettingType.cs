namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The purpose of a default account, as stored in CompanyDefaultAccount.AccountIndex.
    /// </summary>
    public enum DefaultAccountSettingType
    {
        TrackingClearing,
        AccountRounding
    }
}
