using System;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card with its currency, as the card detail reports show it.
    /// </summary>
    [Serializable]
    public class RptCardDetail : RptGISCard
    {
        public RptCurrency Currency { get; set; }
    }
}
