using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card in a report with its currency.
    /// </summary>
    [Serializable]
    public class RptCardDetail : RptGISCard, IRptCardDetail
    {
        public IRptCurrency Currency { get; set; }
    }
}
