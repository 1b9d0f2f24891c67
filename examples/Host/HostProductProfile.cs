using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;

namespace Host
{
    /// <summary>
    /// The region that the host opens a company file for.
    /// </summary>
    public class HostProductProfile : IProductProfile
    {
        public HostProductProfile(ComplianceRegion complianceRegion)
        {
            ComplianceRegion = complianceRegion;
        }

        public ComplianceRegion ComplianceRegion { get; }
    }
}
