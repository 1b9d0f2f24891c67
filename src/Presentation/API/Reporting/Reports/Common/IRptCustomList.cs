using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A custom list as a report shows it.
    /// </summary>
    public interface IRptCustomList
    {

        CustomListType ListType { get; }

        int ListIndex { get; }

        string Label { get; }
    }
}
