using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment as the remittance advice email list shows it, with the addresses of its card.
    /// </summary>
    public class PrintAdvicesEmailSummary : PrintAdvicesSummary, IPrintAdvicesEmailSummary
    {
        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string EmailAddress3 { get; set; }

        public string EmailAddress4 { get; set; }

        public string EmailAddress5 { get; set; }
    }
}
