using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace Host
{
    /// <summary>
    /// The filters of a time billing report, given on the command line as "Name=value;..." (for
    /// example "FromDate=2025-01-01;ToDate=2025-03-31;CardId=4,5"; the id lists JobId, ActivityId
    /// and CardId as ids separated by commas).
    /// </summary>
    public class HostRptTimeBillingFilters : RptTimeBillingFilters
    {
        public static HostRptTimeBillingFilters Parse(string value)
        {
            return HostFilterText.Fill(new HostRptTimeBillingFilters(), value);
        }
    }
}
