/*
 * Groups an employee's superannuation details with one contribution under an Id, forming a single
 * superannuation advice row. The two parts are held by reference as passed in.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    internal class RptEmployeeSuperannuationAdviceSummary : IRptEmployeeSuperannuationAdviceSummary
    {
        /// <summary>
        /// Leaves Id at 0 and both referenced parts null, so readers must handle missing details.
        /// </summary>
        public RptEmployeeSuperannuationAdviceSummary()
        {
        }

        public RptEmployeeSuperannuationAdviceSummary(int id, IRptEmployeeSuperDetails employeeSuperDetails, IRptEmployeeSuperContribution contributionDetails)
        {
            Id = id;
            EmployeeSuperDetails = employeeSuperDetails;
            ContributionDetails = contributionDetails;
        }

        public int Id { get; private set; }

        public IRptEmployeeSuperDetails EmployeeSuperDetails { get; private set; }

        public IRptEmployeeSuperContribution ContributionDetails { get; private set; }
    }
}
