using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A custom field of a card or item type: its label and position.
    /// </summary>
    public interface IRptCustomField
    {
        CustomFieldType FieldType { get; }

        int FieldIndex { get; }

        string Label { get; }
    }
}
