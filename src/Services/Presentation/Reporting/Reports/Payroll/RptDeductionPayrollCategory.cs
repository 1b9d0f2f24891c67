/*
 * An immutable report record for one deduction payroll category. It holds the category's id and
 * description, how the deduction is calculated (basis, percentage, amount and period) and how it
 * is capped (limit type, percentage, amount and period). Every value arrives through the single
 * constructor and all setters are private, so an instance never changes after it is built.
 */
#region Using Directives

using System;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	[Serializable()]
	class RptDeductionPayrollCategory : IRptDeductionPayrollCategory
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RptDeductionPayrollCategory"/> class.
		/// </summary>
		public RptDeductionPayrollCategory(int id, string description,
			 DeductionCalculationBasis calcBasis, decimal calcBasisPercent, decimal calcBasisAmount, DeductionCalculationBasisPeriod calcBasisPeriod,
			 PayrollCategoryLimit limitType, decimal limitPercent, decimal limitAmount, PayrollLimitBasisPeriod limitPeriod)
		{
			Id = id;
			Description = description;
			// The constructor takes the percentage before the amount, for both the calculation
			// basis and the limit, but these lines assign the amount first. Callers must pass
			// arguments in parameter order, because both values are decimals and a swap still
			// compiles.
			CalculationBasis = calcBasis;
			CalculationBasisAmount = calcBasisAmount;
			CalculationBasisPercentage = calcBasisPercent;
			CalculationBasisPeriod = calcBasisPeriod;
			LimitType = limitType;
			LimitAmount = limitAmount;
			LimitPercentage = limitPercent;
			LimitBasisPeriod = limitPeriod;
		}

		#endregion Constructor

		#region IRptDeductionPayrollCategory Members

		public int Id { get; private set; }

		public string Description { get; private set; }

		public DeductionCalculationBasis CalculationBasis { get; private set; }

		public decimal CalculationBasisPercentage { get; private set; }

		public decimal CalculationBasisAmount { get; private set; }

		public DeductionCalculationBasisPeriod CalculationBasisPeriod { get; private set; }

		public PayrollCategoryLimit LimitType { get; private set; }

		public decimal LimitPercentage { get; private set; }

		public decimal LimitAmount { get; private set; }

		public PayrollLimitBasisPeriod LimitBasisPeriod { get; private set; }

		#endregion IRptDeductionPayrollCategory Members
	}
}
