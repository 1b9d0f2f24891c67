namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customer as the statement email list shows it, with the addresses of its card.
    /// </summary>
    public interface IPrintStatementsEmailSummary : IPrintStatementsSummary
    {
        string EmailAddress1 { get; }

        string EmailAddress2 { get; }

        string EmailAddress3 { get; }

        string EmailAddress4 { get; }

        string EmailAddress5 { get; }
    }
}
