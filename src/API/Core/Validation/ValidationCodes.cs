namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// What a validation result found.
    /// </summary>
    public enum ValidationCodes
    {
        /// <summary>The GST return has no reporting frequency.</summary>
        NZGSTReportingFrequencyNotSet = 1,

        /// <summary>The GST return's period reaches back before purged data, the conversion or the financial year.</summary>
        NZGSTDataPurgedWarning = 2,

        /// <summary>The GST return's period lies outside the financial year and its period 13.</summary>
        NZGSTYearExceedsExtended13PeriodYear = 3
    }
}
