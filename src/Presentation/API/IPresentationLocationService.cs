using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the locations of a company file.
    /// </summary>
    public interface IPresentationLocationService : IService
    {
        /// <summary>Every location, hidden ones too.</summary>
        IList<ILocationSummary> GetLocationList();

        /// <summary>True when the company file has more than one location.</summary>
        bool IsMultiLocation();
    }
}
