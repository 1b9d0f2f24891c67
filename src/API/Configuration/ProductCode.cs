namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The product editions that a service can be registered for.
    /// </summary>
    public enum ProductCode
    {
        None = 0,
        Unspecified,
        NotDefined,
        UNKNOWN,
        Default,
        All,
        Any,
        Global,
        Common,
        Core,
        CommonLedger,
        Ledger,
        Compliance,
        Industry,
        WithFinance,
        Lightning,
        EssenceStandard,
        ARLive,
        HUXLEY,
        HuxleyTI
    }
}
