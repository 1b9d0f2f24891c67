/*
 * A time-billing summary row that adds customer, employee and supplier card details, job details,
 * grouping identifiers and a header-visibility flag on top of the activity-detail fields.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptTimeBillingSummary : RptActivityDetails, IRptTimeBillingSummary
    {
        public IRptCardDetails CustomerDetails { get; set; }
        public IRptJobDetails JobDetails { get; set; }
        public IRptCardDetails EmployeeDetails { get; set; }
        public IRptCardDetails SupplierDetails { get; set; }
        public int GroupEmpID { get; set; }
        public int GroupActivityID { get; set; }
        /// <summary>
        /// The customer and job grouping identifiers are nullable, while the employee and activity
        /// ones are always present.
        /// </summary>
        public int? GroupCustomerID { get; set; }
        public int? GroupJobID { get; set; }
        public bool IsHeaderVisible { get; set; }
    }
}
