using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The kinds of superannuation payment and the dates to report.
    /// </summary>
    public interface IRptSuperannuationPaymentsFilter
    {
        SuperannuationPaymentsType Type { get; }

        DateTime From { get; }

        DateTime To { get; }
    }
}
