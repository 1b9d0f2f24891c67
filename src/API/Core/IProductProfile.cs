using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The product and region that a company file is opened for.
    /// </summary>
    public interface IProductProfile
    {
        /// <summary>The region whose compliance rules apply to the company file.</summary>
        ComplianceRegion ComplianceRegion { get; }
    }
}
