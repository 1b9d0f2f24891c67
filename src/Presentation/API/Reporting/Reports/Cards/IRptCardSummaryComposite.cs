using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// The cards of a card list report with the custom lists and fields of their card type.
    /// </summary>
    public interface IRptCardSummaryComposite
    {
        IEnumerable<IRptCardSummary> Records { get; }

        IEnumerable<IRptCustomList> CustomLists { get; }

        IEnumerable<IRptCustomField> CustomFields { get; }
    }
}
