using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The free banking detail lines of a card.
    /// </summary>
    public class BankingDetailsSummary : IBankingDetailsSummary
    {
        public string Detail1 { get; set; }

        public string Detail2 { get; set; }

        public string Detail3 { get; set; }
    }
}
