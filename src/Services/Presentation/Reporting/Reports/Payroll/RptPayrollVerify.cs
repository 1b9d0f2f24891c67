/*
 * Pay-run verification report data. RptPayrollVerification is one verification line, holding a
 * category's hours, an amount wrapped as an IAmount and job allocation. It points to a
 * RptEmployeePayVerificationLine that carries the employee and pay-period details.
 * RptPayTemplateLines is a flat record of one pay template line with the same leave and note
 * fields. The line's constructors turn a null amount into zero, and the remaining properties are
 * filled through public setters.
 */
#region using

using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	///    Payroll Verify Inforamtion Object
	/// </summary>
	[Serializable]
	class RptPayrollVerification : IRptPayRunVerification
	{
		/// <summary>
		/// Backing field for Amount. The parameterless constructor leaves it null until the setter
		/// is used, while both other constructors always fill it.
		/// </summary>
		private IAmount _amount;

		/// <summary>
		/// Constructor
		/// </summary>
		public RptPayrollVerification()
		{
		}

		/// <summary>
		/// Verification summary for leave payment
		/// </summary>
		/// <param name="amount"></param>
		public RptPayrollVerification(decimal? amount)
		{
			// GetValueOrDefault turns a null amount into zero, so Amount is never null after this
			// constructor; null becomes AmountValue(0m).
			_amount = new AmountValue(amount.GetValueOrDefault());
		}

		/// <summary>
		/// Builds one line from a pay template entry. ReportId, CalculationBasis,
		/// PayrollCategoryTypeDescription, EntitlementPayrollCategoryId, the leave dates and Note
		/// are left for callers to set.
		/// </summary>
		public RptPayrollVerification(int employeePaymentTemplateId, string payrollCategoryDescription, string hours, decimal? amount, string jobNumber, decimal? jobAmount, int payrollCategoryType, IRptEmployeePayVerificationLine employeePayVerificationLine)
		{
			EmployeePaymentTemplateId = employeePaymentTemplateId;
			PayrollCategoryDescription = payrollCategoryDescription;
			// Hours arrives as text. Convert.ToDecimal returns 0 for null, throws FormatException
			// for non-numeric text and parses with the current culture; "7.5" gives 7.5 where '.'
			// is the decimal separator.
			Hours = Convert.ToDecimal(hours);
			JobNumber = jobNumber;
			JobAmount = jobAmount;
			PayrollCategoryType = payrollCategoryType;
			EmployeePayVerificationLine = employeePayVerificationLine;
			
			_amount = new AmountValue(amount.GetValueOrDefault());
		}

		#region IRptPayrollVerify Members

		public int ReportId { get; set; }

		public int EmployeePaymentTemplateId { get; set; }

		public string PayrollCategoryDescription { get; set; }

		public decimal? Hours { get; set; }

		public IAmount Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		public string JobNumber { get; set; }

		public decimal? JobAmount { get; set; }

		public int PayrollCategoryType { get; set; }

		public int? CalculationBasis { get; set; }

		public string PayrollCategoryTypeDescription { get; set; }

		/// <summary>
		/// This object stores private employe pay details
		/// </summary>
		public IRptEmployeePayVerificationLine EmployeePayVerificationLine { get; set; }

		public int? EntitlementPayrollCategoryId { get; set; }

		public DateTime? LeaveStart { get; set; }

		public DateTime? LeaveEnd { get; set; }

		public string Note { get; set; }

		#endregion
	}

	/// <summary>
	///    RptPayrollVerification only contains data for empVrfy report
	/// </summary>
	[Serializable]
	class RptEmployeePayVerificationLine : IRptEmployeePayVerificationLine
	{
		#region IRptPayrunVerifyEmployeeLine Members

		/// <summary>
		/// Employee card Id
		/// </summary>
		public int EmployeeCardId { get; set; }

		/// <summary>
		/// The identifier of the emplyee receiving this payment
		/// </summary>
		public string EmpolyeeIdentifier { get; set; }

		public string Name { get; set; }

		public string LastName { get; set; }

		public DateTime? PayPeriodBegin { get; set; }

		public DateTime? PayPeriodEnd { get; set; }

		public string PayFrequency { get; set; }

		public decimal AnnualSalary { get; set; }

		public decimal HourlyRate { get; set; }

		public string EmploymentClassification { get; set; }

		public string SuperannuationFund { get; set; }

		public DateTime PaymentDate { get; set; }

		public decimal? GrossPay { get; set; }

		public decimal? NetPay { get; set; }

		#endregion
	}

	/// <summary>
	/// A mutable record of one pay template line: its category, nullable hours and amount, and
	/// optional leave entitlement, leave period and note. Unlike RptPayrollVerification, it stores
	/// the amount as a plain nullable decimal.
	/// </summary>
	[Serializable]
	class RptPayTemplateLines : IRptPayTemplateLines
	{
		#region IRptPayTemplateLines Members

		public int RecordId { get; set; }

		public int Type { get; set; }

		public int EmployeePaymentTemplateId { get; set; }

		public int PayrollCategoryId { get; set; }

		public decimal? Hours { get; set; }

		public decimal? Amount { get; set; }

		public int? EntitlementPayrollCategoryId { get; set; }

		public DateTime? LeaveStart { get; set; }

		public DateTime? LeaveEnd { get; set; }

		public string Note { get; set; }

		#endregion
	}
}
