/*
 * An immutable, serializable record of one state payroll tax table for a reporting period. It
 * holds registration and group numbers, wage, superannuation, fringe benefit, contractor and other
 * fee amounts, the threshold and reduction settings, the tax rate and the report date range. The
 * class does no calculation and stores every value as given. The parameterless constructor leaves
 * all values at their defaults, and private setters stop later changes.
 */
using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>State payroll tax tables details here</summary>
	[Serializable]
	public class RptStatePayrollTax : IRptStatePayrollTax
	{
		#region Constructors

		/// <summary>
		/// RptStatePayrollTax
		/// </summary>
		public RptStatePayrollTax()
		{
		}

		public RptStatePayrollTax(int id, int state, string regNum,
			string groupNum, decimal wages, decimal super, decimal lowerThreshold,
			decimal upperThreshold, decimal deductionReduceBy,
			decimal deductionReduceByEvery, decimal taxRate, decimal fringeBenefit, decimal contractorPayment, decimal otherFee, DateTime reportDateStart, DateTime reportDateEnd)
		{
			this.Id = id;
			// The state arrives as an int and is cast to StateAndTerritory; values outside the
			// enum are stored without error.
			this.State = (StateAndTerritory)state;
			this.RegistrationNumber = regNum;
			this.GroupNumber = groupNum;
			// Many adjacent decimal parameters are matched only by position. super, fringeBenefit,
			// contractorPayment and otherFee land in differently named properties, so the argument
			// order at call sites must follow the signature exactly.
			this.WagesAmount = wages;
			this.SuperannuationAmount = super;
			this.LowerThreshold = lowerThreshold;
			this.UpperThreshold = upperThreshold;
			this.DeductionReduceBy = deductionReduceBy;
			this.DeductionReduceByEvery = deductionReduceByEvery;
			this.PayrollTaxRate = taxRate;
			this.FringeBenefits = fringeBenefit;
			this.ContractorPayments = contractorPayment;
			this.OtherFees = otherFee;
			// The date range is not checked, so a start later than the end is stored as given.
			this.ReportDateStart = reportDateStart;
			this.ReportDateEnd = reportDateEnd;
		}

		#endregion

		#region IRptStatePayrollTax Members

		/// <summary>Payroll tax table Id</summary>
		public int Id { get; private set; }

		/// <summary>State</summary>
		public StateAndTerritory State { get; private set; }

		/// <summary>Registration Number</summary>
		public string RegistrationNumber { get; private set; }

		/// <summary>Group Number</summary>
		public string GroupNumber { get; private set; }

		/// <summary>Wages</summary>
		public decimal WagesAmount { get; private set; }

		/// <summary>Superannuation</summary>
		public decimal SuperannuationAmount { get; private set; }

		/// <summary>Lower Threshold</summary>
		public decimal LowerThreshold { get; private set; }

		/// <summary>Upper Threshold</summary>
		public decimal UpperThreshold { get; private set; }

		/// <summary>Deduction Reduce By</summary>
		public decimal DeductionReduceBy { get; private set; }

		/// <summary>Deduction Reduce By Every</summary>
		public decimal DeductionReduceByEvery { get; private set; }

		/// <summary>Payroll Tax Rate</summary>
		public decimal PayrollTaxRate { get; private set; }

		/// <summary>Fringe Beneftis Amount</summary>
		public decimal FringeBenefits { get; private set; }

		/// <summary>Contractor Payments Amount</summary>
		public decimal ContractorPayments { get; private set; }

		/// <summary>Other Fees Amount</summary>
		public decimal OtherFees { get; private set; }

		/// <summary>Report Date Start</summary>
		public DateTime ReportDateStart { get; private set; }

		/// <summary>Report Date End</summary>
		public DateTime ReportDateEnd { get; private set; }

		#endregion
	}
}
