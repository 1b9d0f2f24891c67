/*
 * Serializable description of a custom field for reports: its type, its index within that type,
 * and the label shown for it.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.API.Entities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptCustomField : IRptCustomField
    {
        public CustomFieldType FieldType { get; set; }

        public int FieldIndex { get; set; }

        public string Label { get; set; }
    }
}
