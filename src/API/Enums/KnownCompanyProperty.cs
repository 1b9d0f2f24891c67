using System.ComponentModel;

namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Company properties that the code looks up by name; the description is the Name of the
    /// property row.
    /// </summary>
    public enum KnownCompanyProperty
    {
        /// <summary>Set once the company is registered for phase 2 of Single Touch Payroll.</summary>
        [Description("STP2RegisterTimestamp")]
        STP2RegisterTimestamp
    }
}
