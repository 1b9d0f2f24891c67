using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// What a New Zealand GST return is made for: the period, the accounting basis and the adjustment accounts.
    /// </summary>
    public interface INZGSTReturnOptions
    {
        NZGSTReportingPeriod ReportingFrequency { get; }

        DateTime LastReportingDate { get; }

        NZGSTAccountingBasis ReportingBasis { get; }

        bool Is13PeriodIncluded { get; }

        int? GSTOutputTaxAdjustmentAccountId { get; }

        int? GSTInputTaxAdjustmentAccountId { get; }
    }
}
