namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The sub-type of an account, as stored in Account.SubAcctType.
    /// </summary>
    public enum SubAccountType : short
    {
    }
}
