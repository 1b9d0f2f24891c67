namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A default account setting: the account the company uses for one purpose.
    /// </summary>
    public interface IDefaultAccountSummary
    {
    }
}
