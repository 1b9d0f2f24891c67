/*
 * Describes a superannuation fund for reports: id, name, employer membership number, and the
 * payroll category description and contribution type it is reported with. Instances are filled by
 * the constructor and can't be changed from outside the class. RptSuperannuationAccrualByFund
 * refers to a fund through the interface this class implements.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptSuperannuationFundDetails : IRptSuperannuationFundDetails
    {
        /// <summary>
        /// Arguments are stored as passed, without checks, so null strings stay null.
        /// </summary>
        public RptSuperannuationFundDetails(int id,
                                            string name,
                                            string employerMembershipNumber,
                                            string payrollCategoryDescription,
                                            string superannuationContributionType)
        {
            this.Id = id;
            this.Name = name;
            this.EmployerMembershipNumber = employerMembershipNumber;
            this.PayrollCategoryDescription = payrollCategoryDescription;
            this.SuperannuationContributionType = superannuationContributionType;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
        public string EmployerMembershipNumber { get; private set; }
        public string PayrollCategoryDescription { get; private set; }
        public string SuperannuationContributionType { get; private set; }
    }
}
