/*
 * Serializable description of a custom list for reports: its type, its index within that type, and
 * its display label.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.API.Entities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptCustomList : IRptCustomList
    {
        public CustomListType ListType { get; set; }

        public int ListIndex { get; set; }

        public string Label { get; set; }

    }
}
