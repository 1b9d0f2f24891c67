using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A comment of the comment list as a report shows it.
    /// </summary>
    public interface IRptComment : ILookupKey
    {
        string Description { get; }
    }
}
