/*
 * Standard pay details for one employee payroll line, built with an IAmount that never changes.
 * PaymentDate picks the stored next due date first. Otherwise it derives one from the last pay
 * date and pay frequency, and it falls back to DateTime.MinValue. LineItems turns the amount into
 * a single signed net-pay entry named after the employee, with the sign set by the category type
 * text.
 */
#region using

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Helper;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	/// Payroll Verify Inforamtion Object
	/// </summary>
	[Serializable]
	class RptStandardPayDetails : IRptStandardPayDetails
	{
		/// <summary>
		/// Read-only and set by both constructors, with a null amount stored as zero.
		/// CategoryNumber, EmpPayDtlsLineId and PayrollCategory are left for callers to set.
		/// </summary>
		private readonly IAmount _amount;

		public RptStandardPayDetails(int id, string payrollCategoryDescription, decimal? amount,
			string jobNumber, string categoryType, decimal? hours, IRptEmployeePayrollDetailsLine payrollEmployeeDetails)
		{
			EmployeePayrollDetailsId = id;
			PayrollCategoryDescription = payrollCategoryDescription;
			JobNumber = jobNumber;
			PayrollCategoryType = categoryType;
			Hours = hours;
			PayrollEmployeeDetails = payrollEmployeeDetails;

			_amount = new AmountValue(amount.GetValueOrDefault());
		}

		public RptStandardPayDetails(decimal? amount)
		{
			_amount = new AmountValue(amount.GetValueOrDefault());
		}

		#region IRptPayrollVerify Members

		public int EmployeePayrollDetailsId { get; set; }

		public string PayrollCategoryDescription { get; set; }

		public IAmount Amount
		{
			get { return _amount; }
		}

		public string JobNumber { get; set; }

		public string CategoryNumber { get; set; }

		public string PayrollCategoryType { get; set; }

		public int EmpPayDtlsLineId { get; set; }

		public IRptPayrollCategory PayrollCategory { get; set; }

		public decimal? Hours { get; set; }

		public IRptEmployeePayrollDetailsLine PayrollEmployeeDetails { get; set; }

		public DateTime PaymentDate
		{
			get
			{
				// With no details, or with neither date set, the result is DateTime.MinValue.
				// Callers must treat that value as "no date".
				var details = PayrollEmployeeDetails;
				if (details?.DateNextDue != null)
				{
					return details.DateNextDue.Value;
				}

				// Reached only when DateNextDue is null; the next date comes from RepositoryHelper
				// using the pay frequency and last pay date.
				return details?.LastPayDate != null ? RepositoryHelper.GetNextPayDate(details.PayFrequency, details.LastPayDate.Value) : DateTime.MinValue;
			}
		}

		public IEnumerable<IRptStandardPayLineItem> LineItems
		{
			get
			{
				var amount = _amount.Value;
				// Comparison is ordinal and case-sensitive: "Wages" keeps the sign, "Deduction"
				// negates it, and anything else, including null or "wages", gives zero. An amount
				// of 200 with "Deduction" yields -200.
				var netPay = PayrollCategoryType == "Wages" ? amount : PayrollCategoryType == "Deduction" ? -amount : decimal.Zero;
				// Always exactly one item; its name is null when PayrollEmployeeDetails is null.
				return new[] { new RptStandardPayLineItem(PayrollEmployeeDetails?.EmployeeName, netPay) };
			}
		}

		#endregion
	}
}
