/*
 * Parses the colon-separated form by position. The first three fields are required, and indexing a
 * missing one throws IndexOutOfRangeException. The 13-period flag and both adjustment accounts are
 * optional, defaulting to false and null. Enum names match in any case, and the date uses the
 * invariant culture.
 */
using System;
using System.Globalization;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace Host
{
    /// <summary>
    /// The options of a New Zealand GST return, given on the command line as
    /// "frequency:last reporting date:basis[:13 period included[:output adjustment account[:input adjustment account]]]",
    /// for example "TwoMonthly:2024-04-30:Accrual".
    /// </summary>
    public class HostNZGSTReturnOptions : INZGSTReturnOptions
    {
        public NZGSTReportingPeriod ReportingFrequency { get; set; }

        public DateTime LastReportingDate { get; set; }

        public NZGSTAccountingBasis ReportingBasis { get; set; }

        public bool Is13PeriodIncluded { get; set; }

        public int? GSTOutputTaxAdjustmentAccountId { get; set; }

        public int? GSTInputTaxAdjustmentAccountId { get; set; }

        public static HostNZGSTReturnOptions Parse(string value)
        {
            // Splitting on ':' means no field can itself hold a colon.
            var parts = value.Split(':');
            // An account is null when its field is missing or empty. So
            // "TwoMonthly:2024-04-30:Accrual:false::12" sets only the input account, to 12. A
            // non-number throws FormatException.
            int? Account(int index) => parts.Length > index && parts[index].Length > 0 ? int.Parse(parts[index], CultureInfo.InvariantCulture) : (int?)null;
            // The flag field cannot be left empty to reach the accounts, because bool.Parse throws
            // on an empty string; write false instead.
            return new HostNZGSTReturnOptions
            {
                ReportingFrequency = (NZGSTReportingPeriod)Enum.Parse(typeof(NZGSTReportingPeriod), parts[0], true),
                LastReportingDate = DateTime.Parse(parts[1], CultureInfo.InvariantCulture),
                ReportingBasis = (NZGSTAccountingBasis)Enum.Parse(typeof(NZGSTAccountingBasis), parts[2], true),
                Is13PeriodIncluded = parts.Length > 3 && bool.Parse(parts[3]),
                GSTOutputTaxAdjustmentAccountId = Account(4),
                GSTInputTaxAdjustmentAccountId = Account(5)
            };
        }
    }
}
