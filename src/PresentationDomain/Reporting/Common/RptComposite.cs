using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Common
{
    /// <summary>
    /// A report's records together with the custom lists, list values and fields of the cards
    /// they belong to.
    /// </summary>
    [Serializable]
    public class RptComposite<T>
    {
        public IEnumerable<T> Records { get; set; }

        public IEnumerable<IRptCustomList> CustomLists { get; set; }

        public IEnumerable<IRptCustomListValue> CustomListValues { get; set; }

        public IEnumerable<IRptCustomField> CustomFields { get; set; }
    }
}
