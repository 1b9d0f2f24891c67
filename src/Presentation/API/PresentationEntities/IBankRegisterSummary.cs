namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A transaction of the bank register of one account.
    /// </summary>
    public interface IBankRegisterSummary
    {
    }
}
