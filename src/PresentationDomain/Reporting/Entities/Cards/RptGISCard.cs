using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card with its balance and first addresses, as the sales and purchase reports show it.
    /// </summary>
    [Serializable]
    public class RptGISCard : RptCardSummary, IRptGISCard
    {
        public IRptAddresses Address1 { get; set; }

        public IRptAddresses Address2 { get; set; }
    }
}
