using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// The cards of a card list report with the custom lists and fields of their card type.
    /// </summary>
    [Serializable]
    public class RptCardSummaryComposite : IRptCardSummaryComposite
    {
        public IEnumerable<IRptCardSummary> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
