namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An account as a journal line shows it.
    /// </summary>
    public interface IRptAccountCustom
    {
        int Id { get; }

        string Identifier { get; }

        string AccountName { get; }
    }
}
