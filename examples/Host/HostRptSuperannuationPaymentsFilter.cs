using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;

namespace Host
{
    /// <summary>
    /// The superannuation payments filter, given on the command line as "Name=value;..." (for
    /// example "Type=Electronic;From=2025-07-01;To=2025-09-30"; Type None for every kind).
    /// </summary>
    public class HostRptSuperannuationPaymentsFilter : SuperannuationPaymentsFilter
    {
        public static HostRptSuperannuationPaymentsFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostRptSuperannuationPaymentsFilter(), value);
        }
    }
}
