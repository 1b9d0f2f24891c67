using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card with its first two addresses, as a map of cards shows it.
    /// </summary>
    [Serializable]
    public class RptGISCard : RptCardSummary
    {
        public IRptAddresses Address1 { get; set; }

        public IRptAddresses Address2 { get; set; }
    }
}
