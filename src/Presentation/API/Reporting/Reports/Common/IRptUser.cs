using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A user of the company file as a report shows it.
    /// </summary>
    public interface IRptUser : ILookupKey
    {
        string UserName { get; }

        DateTime? LastAccessDate { get; }

        bool IsActive { get; }
    }
}
