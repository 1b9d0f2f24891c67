using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A custom field value of a card as a report shows it.
    /// </summary>
    public interface IRptCustomField
    {

        CustomFieldType FieldType { get; }

        int FieldIndex { get; }

        string Label { get; }
    }
}
