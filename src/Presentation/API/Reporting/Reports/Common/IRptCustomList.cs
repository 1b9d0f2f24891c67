using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A custom list of a card or item type: its label and position.
    /// </summary>
    public interface IRptCustomList
    {
        CustomListType ListType { get; }

        int ListIndex { get; }

        string Label { get; }
    }
}
