namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The regions whose compliance rules a service can be registered for.
    /// </summary>
    public enum ComplianceRegion
    {
        None = 0,
        Unspecified,
        NotDefined,
        NotApplicable,
        UNKNOWN,
        Default,
        All,
        Any,
        Global,
        Common,
        Core,
        Australia,
        NewZealand,
        NZ,
        AUNZ,
        CA
    }
}
