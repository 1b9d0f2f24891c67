using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// Kinds of superannuation payment, combined as flags.
    /// </summary>
    [Flags]
    public enum SuperannuationPaymentsType
    {
        /// <summary>No kind chosen: every kind is reported.</summary>
        None = 0,
        Electronic = 1,
        SuperLiability = 2
    }
}
