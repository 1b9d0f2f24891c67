/*
 * Serializable value taken from a custom list, identified by list type and index, for use in
 * reports.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.API.Entities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptCustomListValue : IRptCustomListValue
    {
        public CustomListType ListType { get; set; }

        public int ListIndex { get; set; }

        public string Value { get; set; }

    }
}
