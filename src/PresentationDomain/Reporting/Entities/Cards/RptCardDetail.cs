using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card with its currency, as the detail reports show it.
    /// </summary>
    [Serializable]
    public class RptCardDetail : RptGISCard, IRptCardDetail
    {
        /// <summary>Null for a card in the local currency.</summary>
        public IRptCurrency Currency { get; set; }
    }
}
