/*
 * Holds an employee's name, identifier, superannuation fund and membership number. The values are
 * set once through the constructor or left null by the empty one.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    internal class RptEmployeeSuperDetails : IRptEmployeeSuperDetails
    {
        public RptEmployeeSuperDetails()
        {
        }

        public RptEmployeeSuperDetails(string employeeName, string employeeIdentifier, string fundName, string membershipNumber)
        {
            EmployeeName = employeeName;
            EmployeeIdentifier = employeeIdentifier;
            FundName = fundName;
            // The membershipNumber parameter is stored as EmployeeMembershipNumber.
            EmployeeMembershipNumber = membershipNumber;
        }

        public string EmployeeName { get; private set; }

        public string EmployeeIdentifier { get; private set; }

        public string FundName { get; private set; }

        public string EmployeeMembershipNumber { get; private set; }
    }
}
