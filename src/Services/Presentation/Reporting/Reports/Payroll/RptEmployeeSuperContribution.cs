/*
 * Holds one superannuation contribution for a payroll category. It is either built empty or filled
 * once through the constructor; private setters keep the values fixed afterwards.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    internal class RptEmployeeSuperContribution : IRptEmployeeSuperContribution
    {
        /// <summary>
        /// Leaves every property at its default: Id, PayrollCategoryId and CategoryType 0,
        /// ContributionBasis null and ContributionType null.
        /// </summary>
        public RptEmployeeSuperContribution()
        {
        }

        public RptEmployeeSuperContribution(int id, int payrollCategoryId, int categoryType, int? contributionBasis, string contributionType, decimal amount)
        {
            Id = id;
            PayrollCategoryId = payrollCategoryId;
            CategoryType = categoryType;
            ContributionBasis = contributionBasis;
            ContributionType = contributionType;
            // The constructor's amount parameter is stored as ContributionAmount.
            ContributionAmount = amount;
        }

        public int Id { get; private set; }

        public int PayrollCategoryId { get; private set; }

        public int CategoryType { get; private set; }

        public int? ContributionBasis { get; private set; }

        public string ContributionType { get; private set; }

        public decimal ContributionAmount { get; private set; }
    }
}
