namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment as the remittance advice email list shows it, with the addresses of its card.
    /// </summary>
    public interface IPrintAdvicesEmailSummary : IPrintAdvicesSummary
    {
        string EmailAddress1 { get; }

        string EmailAddress2 { get; }

        string EmailAddress3 { get; }

        string EmailAddress4 { get; }

        string EmailAddress5 { get; }
    }
}
