using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    /// <summary>
    /// What a standard pay line adds to the employee's net pay.
    /// </summary>
    internal class RptStandardPayLineItem : IRptStandardPayLineItem
    {
        public RptStandardPayLineItem(string employeeName, decimal totalNetPay)
        {
            EmployeeName = employeeName;
            TotalNetPay = totalNetPay;
        }

        public string EmployeeName { get; }

        public decimal TotalNetPay { get; }
    }
}
